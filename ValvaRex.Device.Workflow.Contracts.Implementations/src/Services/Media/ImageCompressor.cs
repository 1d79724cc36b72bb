/*
 * Offers compression, resizing, and combined resize-and-compress of images. Each operation accepts
 * either a byte array or a Stream and returns either a byte array or a Stream, by awaiting the
 * matching call on the injected TaltaTor compressor.
 */
using System.IO;
using System.Threading.Tasks;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Services.Media
{
    /// <summary>
    /// Adapts the TaltaTor image compressor to the workflow contract; every method forwards its
    /// arguments unchanged and returns the inner result as is, so behaviour on null, empty or
    /// invalid images is whatever the wrapped compressor does.
    /// </summary>
    public class ImageCompressor : ValvaRex.Workflow.Contracts.Services.IImageCompressor
    {
        /// <summary>
        /// This field is set once by the constructor. A null compressor is not rejected there; it
        /// fails only when a method runs, and for the async methods that exception is carried by
        /// the returned Task.
        /// </summary>
        private TaltaTor.Core.Media.IImageCompressor _ImageCompressor;

        public ImageCompressor(TaltaTor.Core.Media.IImageCompressor imageCompressor)
        {
            _ImageCompressor = imageCompressor;
        }

        /// <summary>
        /// compressRatio is passed as an int with no range check here. Which values are accepted,
        /// and what they mean, is decided by the inner compressor.
        /// </summary>
        public async Task<byte[]> GetCompressedImageBytesAsync(Stream imageStream, int compressRatio)
        {
            var compressedImageBytes = await _ImageCompressor.GetCompressedImageBytesAsync(imageStream, compressRatio);

            return compressedImageBytes;
        }

        public async Task<byte[]> GetCompressedImageBytesAsync(byte[] imageBytes, int compressRatio)
        {
            var compressedImageBytes = await _ImageCompressor.GetCompressedImageBytesAsync(imageBytes, compressRatio);

            return compressedImageBytes;
        }

        /// <summary>
        /// Stream-returning methods hand back the inner compressor's Stream unread and undisposed.
        /// The input stream is likewise not rewound or closed here, so its current position must
        /// suit the inner call.
        /// </summary>
        public async Task<Stream> GetCompressedImageStreamAsync(Stream imageStream, int compressRatio)
        {
            var compressedImageStream = await _ImageCompressor.GetCompressedImageStreamAsync(imageStream, compressRatio);

            return compressedImageStream;
        }

        public async Task<Stream> GetCompressedImageStreamAsync(byte[] imageBytes, int compressRatio)
        {
            var compressedImageStream = await _ImageCompressor.GetCompressedImageStreamAsync(imageBytes, compressRatio);

            return compressedImageStream;
        }

        /// <summary>
        /// width and height are forwarded as given. This class has no check for zero or negative
        /// values and no aspect-ratio handling.
        /// </summary>
        public async Task<byte[]> GetResizedImageBytesAsync(byte[] imageBytes, int width, int height)
        {
            var resizedImage = await _ImageCompressor.GetResizedImageBytesAsync(imageBytes, width, height);

            return resizedImage;
        }

        public async Task<byte[]> GetResizedImageBytesAsync(Stream imageStream, int width, int height)
        {
            var resizedImage = await _ImageCompressor.GetResizedImageBytesAsync(imageStream, width, height);

            return resizedImage;
        }

        public async Task<Stream> GetResizedImageStreamAsync(byte[] imageBytes, int width, int height)
        {
            var resizedImageStream = await _ImageCompressor.GetResizedImageStreamAsync(imageBytes, width, height);

            return resizedImageStream;
        }

        public async Task<Stream> GetResizedImageStreamAsync(Stream imageStream, int width, int height)
        {
            var resizedImageStream = await _ImageCompressor.GetResizedImageStreamAsync(imageStream, width, height);

            return resizedImageStream;
        }

        /// <summary>
        /// Argument order differs from the resize methods: compressRatio comes before width and
        /// height. The inner call receives them in that same order.
        /// </summary>
        public async Task<byte[]> GetResizedAndCompressedImageBytesAsync(byte[] imageBytes, int compressRatio, int width, int height)
        {
            var resizedAndCompressedImageBytes = await _ImageCompressor.GetResizedAndCompressedImageBytesAsync(imageBytes, compressRatio, width, height);

            return resizedAndCompressedImageBytes;
        }

        public async Task<byte[]> GetResizedAndCompressedImageBytesAsync(Stream imageStream, int compressRatio, int width, int height)
        {
            var resizedAndCompressedImageBytes = await _ImageCompressor.GetResizedAndCompressedImageBytesAsync(imageStream, compressRatio, width, height);

            return resizedAndCompressedImageBytes;
        }

        public async Task<Stream> GetResizedAndCompressedImageStreamAsync(byte[] imageBytes, int compressRatio, int width, int height)
        {
            var resizedAndCompressedimageStream = await _ImageCompressor.GetResizedAndCompressedImageStreamAsync(imageBytes, compressRatio, width, height);

            return resizedAndCompressedimageStream;
        }

        public async Task<Stream> GetResizedAndCompressedImageStreamAsync(Stream imageStream, int compressRatio, int width, int height)
        {
            var resizedAndCompressedimageStream = await _ImageCompressor.GetResizedAndCompressedImageStreamAsync(imageStream, compressRatio, width, height);

            return resizedAndCompressedimageStream;
        }

        /// <summary>
        /// This is the only synchronous member, so it blocks until the inner call returns, and any
        /// exception is thrown directly to the caller rather than through a Task. estimateMaxSize
        /// is a float passed through unchanged.
        /// </summary>
        public Stream AdjustedImageToStream(Stream imageStream, int width, int height, float estimateMaxSize)
        {
            var stream = _ImageCompressor.AdjustedImageToStream(imageStream, width, height, estimateMaxSize);

            return stream;
        }
    }
}
