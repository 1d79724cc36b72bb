/*
 * Shrinks and re-encodes image data on Android through Bitmap and BitmapFactory. Each Stream
 * overload checks that the input is non-empty and at position 0, then copies or reads it and hands
 * off to a byte-array or stream worker. Compression decodes and re-encodes as JPEG at the given
 * quality. Resizing goes through ResizeImageInternal, which subsamples on decode, scales by a
 * matrix, emits JPEG when a quality is given and PNG otherwise, and falls back to
 * ResizeImageInternalOld after an out-of-memory error. AdjustedImageToStream fits the image inside
 * a box and lowers JPEG quality until the output fits a byte budget. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using TaltaTor.Core.Media;
using Conditions;

namespace TaltaTor.Core.Media
{
    public class ImageCompressor : IImageCompressor
    {
        public ImageCompressor()
        {
        }

        /// <summary>
        /// Validation of length, position and the 1 to 100 quality range happens in
        /// GetCompressedImageStreamInternalAsync.
        /// </summary>
        public async Task<Stream> GetCompressedImageStreamAsync(Stream imageStream, int compressRatio)
        {
            return await GetCompressedImageStreamInternalAsync(imageStream, compressRatio).ConfigureAwait(false);
        }

        /// <summary>
        /// Disposing the wrapping MemoryStream is harmless because the compressed result is written
        /// to a separate new MemoryStream.
        /// </summary>
        public async Task<Stream> GetCompressedImageStreamAsync(byte[] imageBytes, int compressRatio)
        {
            Condition.Requires(imageBytes, "imageBytes").IsNotNull().IsNotEmpty();

            using (var stream = new MemoryStream(imageBytes))
            {
                return await GetCompressedImageStreamInternalAsync(stream, compressRatio).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The internal worker returns a MemoryStream, so ToArray can copy the encoded bytes before
        /// the stream is disposed.
        /// </summary>
        public async Task<byte[]> GetCompressedImageBytesAsync(Stream imageStream, int compressRatio)
        {
            using (var stream = await GetCompressedImageStreamInternalAsync(imageStream, compressRatio).ConfigureAwait(false))
            {
                return stream.ToArray();
            }
        }

        public async Task<byte[]> GetCompressedImageBytesAsync(byte[] imageBytes, int compressRatio)
        {
            Condition.Requires(imageBytes, "imageBytes").IsNotNull().IsNotEmpty();

            using (var inputStream = new MemoryStream(imageBytes))
            using (var compressedStream = await GetCompressedImageStreamInternalAsync(inputStream, compressRatio).ConfigureAwait(false))
            {
                return compressedStream.ToArray();
            }
        }

        /// <summary>
        /// The cast relies on the resize path returning a MemoryStream, which both
        /// ResizeImageInternal branches and its fallback do.
        /// </summary>
        public async Task<byte[]> GetResizedImageBytesAsync(Stream imageStream, int width, int height)
        {
            var stream = await GetResizedImageStreamAsync(imageStream, width, height).ConfigureAwait(false) as MemoryStream;
            return stream.ToArray();
        }

        public async Task<byte[]> GetResizedImageBytesAsync(byte[] imageBytes, int width, int height)
        {
            var stream = await GetResizedImageStreamAsync(imageBytes, width, height).ConfigureAwait(false) as MemoryStream;
            return stream.ToArray();
        }

        /// <summary>
        /// The whole source is buffered into memory because BitmapFactory decodes from a byte array
        /// here. With no quality passed on, the result is PNG-encoded.
        /// </summary>
        public async Task<Stream> GetResizedImageStreamAsync(Stream imageStream, int width, int height)
        {
            Condition.Requires(imageStream, "imageStream").IsNotNull().Evaluate(s => s.Length > 0, "stream length must be greater than 0").Evaluate(s => s.Position == 0, "stream position must be 0");

            var memoryStream = new MemoryStream();
            await imageStream.CopyToAsync(memoryStream).ConfigureAwait(false);

            var stream = await GetResizedImageStreamAsync(memoryStream.ToArray(), width, height);

            return stream;
        }

        /// <summary>
        /// A null compressRatio tells ResizeImageInternal to encode PNG at quality 100 instead of
        /// JPEG.
        /// </summary>
        public async Task<Stream> GetResizedImageStreamAsync(byte[] imageBytes, int width, int height)
        {
            Condition.Requires(imageBytes, "imageBytes").IsNotNull().IsNotEmpty();

            var compressedStream = await ResizeImageInternal(imageBytes, null, width, height).ConfigureAwait(false);

            return compressedStream;
        }

        /// <summary>
        /// compressRatio is not range-checked here and is used only when a resize happens. If the
        /// decoded image already has exactly the requested size, PNG is returned instead.
        /// </summary>
        public async Task<byte[]> GetResizedAndCompressedImageBytesAsync(byte[] imageBytes, int compressRatio, int width, int height)
        {
            Condition.Requires(imageBytes, "imageBytes").IsNotNull().IsNotEmpty();

            using (var stream = await ResizeImageInternal(imageBytes, compressRatio, width, height).ConfigureAwait(false) as MemoryStream)
            {
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Buffers the stream and delegates to the byte-array overload, so the same output rules
        /// apply.
        /// </summary>
        public async Task<byte[]> GetResizedAndCompressedImageBytesAsync(Stream imageStream, int compressRatio, int width, int height)
        {
            Condition.Requires(imageStream, "imageStream").IsNotNull().Evaluate(s => s.Length > 0, "stream length must be greater than 0").Evaluate(s => s.Position == 0, "stream position must be 0");

            var memoryStream = new MemoryStream();
            await imageStream.CopyToAsync(memoryStream).ConfigureAwait(false);

            var resizedStreamBytes = await GetResizedAndCompressedImageBytesAsync(memoryStream.ToArray(), compressRatio, width, height).ConfigureAwait(false);

            return resizedStreamBytes;
        }

        public async Task<Stream> GetResizedAndCompressedImageStreamAsync(byte[] imageBytes, int compressRatio, int width, int height)
        {
            Condition.Requires(imageBytes, "imageBytes").IsNotNull().IsNotEmpty();

            var stream = await ResizeImageInternal(imageBytes, compressRatio, width, height).ConfigureAwait(false);

            return stream;
        }

        public async Task<Stream> GetResizedAndCompressedImageStreamAsync(Stream imageStream, int compressRatio, int width, int height)
        {
            Condition.Requires(imageStream, "imageStream").IsNotNull().Evaluate(s => s.Length > 0, "stream length must be greater than 0").Evaluate(s => s.Position == 0, "stream position must be 0");

            var memoryStream = new MemoryStream();
            await imageStream.CopyToAsync(memoryStream).ConfigureAwait(false);

            var resizedStreamBytes = await GetResizedAndCompressedImageStreamAsync(memoryStream.ToArray(), compressRatio, width, height).ConfigureAwait(false);

            return resizedStreamBytes;
        }

        /// <summary>
        /// Synchronous counterpart of the other Stream overloads: it copies the input and delegates
        /// to the byte-array AdjustedImageToStream.
        /// </summary>
        public Stream AdjustedImageToStream(Stream imageStream, int width, int height, float estimateMaxSize)
        {
            Condition.Requires(imageStream, "imageStream").IsNotNull().Evaluate(s => s.Length > 0, "stream length must be greater than 0").Evaluate(s => s.Position == 0, "stream position must be 0");

            var memoryStream = new MemoryStream();
            imageStream.CopyTo(memoryStream);

            return AdjustedImageToStream(memoryStream.ToArray(), width, height, estimateMaxSize);

        }

        /// <summary>
        /// Builds a new table of float keys to integer quality values on each call.
        /// GetEstimateCompressionRatio looks up keys by nearness, not by exact match.
        /// </summary>
        Dictionary<float, int> EstimatedCompressionRatiosTable()
        {
            var dictionary = new Dictionary<float, int>();
            dictionary.Add(43.27f, 55);
            dictionary.Add(36.90f, 60);
            dictionary.Add(34.24f, 65);
            dictionary.Add(31.50f, 70);
            dictionary.Add(26.0f, 75);
            dictionary.Add(25.06f, 80);
            dictionary.Add(19.08f, 85);
            dictionary.Add(14.30f, 90);
            dictionary.Add(9.88f, 95);
            dictionary.Add(5.27f, 100);
            return dictionary;

        }

        int GetEstimateCompressionRatio(float compressRatio)
        {
            var dictionary = EstimatedCompressionRatiosTable();

            // Keeps whichever key is closer to compressRatio. On an exact tie the later key in
            // enumeration wins. For example, 28 is 2 from 26.0, 2.94 from 25.06 and 3.5 from
            // 31.50, so the result is 75.
            var nearestCompressionRatio = dictionary.Keys.Aggregate((x, y) => Math.Abs(x - compressRatio) < Math.Abs(y - compressRatio) ? x : y);

            return dictionary[nearestCompressionRatio];
        }

        /// <summary>
        /// Rejects a null, empty or already-read stream and any quality outside 1 to 100 before any
        /// decoding.
        /// </summary>
        async Task<MemoryStream> GetCompressedImageStreamInternalAsync(Stream imageStream, int compressRatio)
        {
            Condition.Requires(imageStream, "imageStream").IsNotNull().Evaluate(s => s.Length > 0, "imageStream length must be greater than 0").Evaluate(s => s.Position == 0, "imageStream position must be 0");
            Condition.Requires(compressRatio, "compressRatio").Evaluate(r => r <= 100 && r >= 1, "compressRatio must be between 1 and 100");
            return await CompressImageInternalAsync(imageStream, compressRatio).ConfigureAwait(false);
        }

        /// <summary>
        /// Copies from the stream's current position to its end, so bytes that were already read
        /// are not included.
        /// </summary>
        async Task<byte[]> GetByteArray(Stream contentStream)
        {
            byte[] bytes;
            using (var swapStream = new MemoryStream())
            {
                await contentStream.CopyToAsync(swapStream).ConfigureAwait(false);
                bytes = swapStream.ToArray();
            }
            return bytes;
        }

        /// <summary>
        /// Scales down to fit the height first and then the width, and never scales up. For
        /// example, 4000x3000 into 1000x1000 first becomes 1333.33x1000 and then 1000x750. Sizes
        /// are floored to whole pixels.
        /// </summary>
        Bitmap ResizeImageProportionally(Bitmap image, int width, int height)
        {
            float proportion;

            float h = image.Height;
            float w = image.Width;

            float nH = h;
            float nW = w;

            if (nH > height)
            {
                proportion = nH / height;
                nH = nH / proportion;
                nW = nW / proportion;
            }
            if (nW > width)
            {
                proportion = nW / width;
                nH = nH / proportion;
                nW = nW / proportion;
            }
            width = Convert.ToInt32(Math.Floor(nW));
            height = Convert.ToInt32(Math.Floor(nH));

            // The bitmap is rescaled even when it already fits, so the caller always gets a new
            // bitmap to dispose.
            return Bitmap.CreateScaledBitmap(image, width, height, false);
        }

        /// <summary>
        /// estimateMaxSize is compared with the encoded length in bytes. Quality starts at 100 and
        /// drops by 10 while the output is too large and quality is still at least 50, so the
        /// lowest quality tried is 40.
        /// </summary>
        Stream AutoCompressImage(Bitmap image, float estimateMaxSize)
        {
            var compress = 100;
            var stream = new MemoryStream();
            // Truncating before each encode makes the stream hold only the latest encoding instead
            // of appending to earlier attempts.
            stream.Position = 0;
            stream.SetLength(0);
            image.Compress(Bitmap.CompressFormat.Jpeg, compress, stream);
            while (stream.Length > estimateMaxSize && compress >= 50)
            {
                compress = compress - 10;
                stream.Position = 0;
                stream.SetLength(0);
                image.Compress(Bitmap.CompressFormat.Jpeg, compress, stream);
            }

            return stream;
        }

        /// <summary>
        /// Both bitmaps are disposed once encoding is done. The returned stream holds only the
        /// encoded JPEG bytes.
        /// </summary>
        public Stream AdjustedImageToStream(byte[] imageData, int width, int height, float estimateMaxSize)
        {
            using (var imageOriginal = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length))
            using (var imageScaled = ResizeImageProportionally(imageOriginal, width, height))
            {
                return AutoCompressImage(imageScaled, estimateMaxSize);
            }
        }

        /// <summary>
        /// Fallback resize: it subsamples like ResizeImageInternal but keeps the default decode
        /// settings, scales with CreateScaledBitmap to newWidth by newHeight, and always returns
        /// PNG.
        /// </summary>
        async Task<Stream> ResizeImageInternalOld(byte[] imageData, int width, int height)
        {
            // With InJustDecodeBounds set, BitmapFactory fills only OutWidth and OutHeight and
            // allocates no pixels, so the sample size can be chosen cheaply.
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, options).ConfigureAwait(false);

            options.InSampleSize = CalculateInSampleSize(options, width, height);

            options.InJustDecodeBounds = false;
            var originalImage = await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, options).ConfigureAwait(false);

            var newHeight = 0;
            var newWidth = 0;
            var height1 = originalImage.Height;
            var width1 = originalImage.Width;
            // The comparison uses the subsampled decoded size, not the size stored in the file.
            if (width == width1 && height == height1)
            {
                var newImageStream = new MemoryStream();
                await originalImage.CompressAsync(Bitmap.CompressFormat.Png, 100, newImageStream).ConfigureAwait(false);

                newImageStream.Position = 0;
                return newImageStream;
            }
            else if (height1 > width1)
            {
                //portrait
                newHeight = height;
                // Only the requested dimension on the longer side is honoured. The other side
                // follows the aspect ratio, so the requested width is ignored for portrait images.
                // For example, a decoded 1500x2000 image with height 1000 gives a ratio of 2 and a
                // width of 750.
                var ratio = (float)height1 / (float)height;
                newWidth = Convert.ToInt32(Math.Floor(width1 / ratio));
            }
            else
            {
                //landscape
                newWidth = width;
                var ratio = (float)width1 / (float)width;
                newHeight = Convert.ToInt32(Math.Floor(height1 / ratio));
            }

            // Scaling runs on the thread pool through Task.Run.
            var resizedImage = await Task.Run(() => Bitmap.CreateScaledBitmap(originalImage, newWidth, newHeight, false)).ConfigureAwait(false);

            var newImageStreamResized = new MemoryStream();
            await resizedImage.CompressAsync(Bitmap.CompressFormat.Png, 100, newImageStreamResized).ConfigureAwait(false);
            newImageStreamResized.Position = 0;
            return newImageStreamResized;
        }


        /// <summary>
        /// Resizes a byte-array image so its longer side matches the requested width or height. It
        /// encodes JPEG at compressRatio when one is given and PNG otherwise, and retries through
        /// ResizeImageInternalOld if Android reports out of memory.
        /// </summary>
        async Task<Stream> ResizeImageInternal(byte[] imageData, int? compressRatio, int width, int height)
        {
            // The flag lets the fallback run outside the catch block.
            var exceptionCaptured = false;
            try
            {
                var options = new BitmapFactory.Options { InJustDecodeBounds = true };
                await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, options).ConfigureAwait(false);

                options.InSampleSize = CalculateInSampleSize(options, width, height);

                options.InJustDecodeBounds = false;
                // InScaled false keeps decoding from adjusting the size for screen density. Rgb565
                // stores 2 bytes per pixel with no alpha, instead of the 4 bytes of ARGB_8888.
                options.InScaled = false;
                options.InPreferredConfig = Bitmap.Config.Rgb565;

                var originalImage = await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, options).ConfigureAwait(false);

                var newHeight = 0;
                var newWidth = 0;
                var height1 = originalImage.Height;
                var width1 = originalImage.Width;
                // When the decoded size already equals the request, the image is re-encoded as PNG
                // even if a JPEG quality was supplied.
                if (width == width1 && height == height1)
                {
                    var newImageStream = new MemoryStream();
                    await originalImage.CompressAsync(Bitmap.CompressFormat.Png, 100, newImageStream).ConfigureAwait(false);
                    originalImage.Recycle();
                    newImageStream.Position = 0;
                    return newImageStream;
                }
                else
                {
                    var ratio = 0f;
                    if (height1 > width1)
                    {
                        //portrait
                        newHeight = height;
                        // For example, a 3000x4000 source with a 1000x1000 request is decoded at
                        // sample size 2 as 1500x2000, giving a ratio of 2 and a 750x1000 result.
                        ratio = (float)height1 / (float)height;
                        newWidth = Convert.ToInt32(Math.Floor(width1 / ratio));
                    }
                    else
                    {
                        //landscape
                        newWidth = width;
                        ratio = (float)width1 / (float)width;
                        newHeight = Convert.ToInt32(Math.Floor(height1 / ratio));
                    }

                    var matrix = new Matrix();
                    // The matrix scales by 1/ratio directly, so newWidth and newHeight
                    // are not used on this path.
                    matrix.PostScale(1f / ratio, 1f / ratio);
                    // The matrix scales the full bitmap, and the final true argument turns on
                    // filtering for smoother downscaling.
                    var resizedImage = Bitmap.CreateBitmap(originalImage, 0, 0, width1, height1, matrix, true);
                    // Recycling releases the decoded pixels as soon as the scaled copy exists, so
                    // two full bitmaps are held only briefly.
                    originalImage.Recycle();
                    var newImageStream = new MemoryStream();
                    // Android ignores the quality argument for PNG, so PNG output is lossless
                    // whatever the value.
                    if (compressRatio.HasValue)
                    {
                        await resizedImage.CompressAsync(Bitmap.CompressFormat.Jpeg, compressRatio.Value, newImageStream).ConfigureAwait(false);

                    }
                    else
                    {
                        await resizedImage.CompressAsync(Bitmap.CompressFormat.Png, 100, newImageStream).ConfigureAwait(false);
                    }
                    resizedImage.Recycle();
                    // The stream is rewound so callers read it from the start.
                    newImageStream.Position = 0;
                    return newImageStream;
                }

            }
            catch (Java.Lang.OutOfMemoryError)
            {
                exceptionCaptured = true;
            }
            if (exceptionCaptured)
            {
                // The retry ignores compressRatio and returns PNG.
                return await ResizeImageInternalOld(imageData, width, height).ConfigureAwait(false);
            }
            throw new NotImplementedException();
        }

        async Task<MemoryStream> CompressImageInternalAsync(Stream _image, int _compressAmount)
        {
            // Out-of-range quality yields null. GetCompressedImageStreamInternalAsync rejects such
            // values before reaching this point.
            if (_compressAmount < 1 || _compressAmount > 100) return null;

            // Rewinding makes decoding start at the first byte.
            _image.Position = 0;
            var tempBitmap = await BitmapFactory.DecodeStreamAsync(_image).ConfigureAwait(false);

            var finalStream = new MemoryStream();
            await tempBitmap.CompressAsync(Bitmap.CompressFormat.Jpeg, _compressAmount, finalStream).ConfigureAwait(false);

            // Recycling frees the bitmap's native pixel memory right after encoding.
            tempBitmap.Recycle();
            tempBitmap = null;

            finalStream.Position = 0;

            return finalStream;
        }

        // http://developer.xamarin.com/recipes/android/other_ux/gallery/load_a_scaled_image/		
        int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            var height = options.OutHeight;
            var width = options.OutWidth;
            var inSampleSize = 1;

            // The sample size stays 1 unless the image is larger than the request in at least one
            // dimension.
            if (height > reqHeight || width > reqWidth)
            {
                var halfHeight = height / 2;
                var halfWidth = width / 2;

                // The sample size only doubles while both halved dimensions, divided by the
                // current sample, still exceed the request. The decoded image therefore stays
                // larger than the requested size in both dimensions. For example, 3000x4000 with
                // 1000x1000 stops at 2, because 2000/2 is not greater than 1000.
                while (halfHeight / inSampleSize > reqHeight && halfWidth / inSampleSize > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }
    }
}
