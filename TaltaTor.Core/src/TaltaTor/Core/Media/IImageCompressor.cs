/*
 * Compresses an image, resizes it, or does both, taking a Stream or a byte array and returning
 * bytes or a Stream. That makes twelve asynchronous overloads across three operations. The integer
 * compressRatio, width and height pass through as given.
 */
using System.Threading.Tasks;
using System.IO;

namespace TaltaTor.Core.Media
{
    public interface IImageCompressor
    {
        Task<Stream> GetCompressedImageStreamAsync(Stream imageStream, int compressRatio);

        Task<Stream> GetCompressedImageStreamAsync(byte[] imageBytes, int compressRatio);

        Task<byte[]> GetCompressedImageBytesAsync(Stream imageStream, int compressRatio);

        Task<byte[]> GetCompressedImageBytesAsync(byte[] imageBytes, int compressRatio);

        Task<byte[]> GetResizedImageBytesAsync(byte[] imageBytes, int width, int height);

        Task<byte[]> GetResizedImageBytesAsync(Stream imageStream, int width, int height);

        Task<Stream> GetResizedImageStreamAsync(byte[] imageBytes, int width, int height);

        Task<Stream> GetResizedImageStreamAsync(Stream imageStream, int width, int height);

        /// <summary>
        /// In the combined overloads compressRatio comes before width and height, so positional
        /// arguments must follow that order.
        /// </summary>
        Task<byte[]> GetResizedAndCompressedImageBytesAsync(byte[] imageBytes, int compressRatio, int width, int height);

        Task<byte[]> GetResizedAndCompressedImageBytesAsync(Stream imageStream, int compressRatio, int width, int height);

        Task<Stream> GetResizedAndCompressedImageStreamAsync(byte[] imageBytes, int compressRatio, int width, int height);

        Task<Stream> GetResizedAndCompressedImageStreamAsync(Stream imageStream, int compressRatio, int width, int height);

        /// <summary>
        /// The only synchronous member; it takes width, height and a float estimateMaxSize.
        /// </summary>
        Stream AdjustedImageToStream(Stream imageStream, int width, int height, float estimateMaxSize);
    }
}
