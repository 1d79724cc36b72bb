/*
 * Declares asynchronous image compression, resizing and the two combined. Each operation takes a
 * stream or a byte array and returns a stream or a byte array, and every input and output pairing
 * has its own overload. AdjustedImageToStream is the only synchronous member.
 */
using System.IO;
using System.Threading.Tasks;



namespace ValvaRex.Workflow.Contracts.Services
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



		Task<byte[]> GetResizedAndCompressedImageBytesAsync(byte[] imageBytes, int compressRatio, int width, int height);

		Task<byte[]> GetResizedAndCompressedImageBytesAsync(Stream imageStream, int compressRatio, int width, int height);

		Task<Stream> GetResizedAndCompressedImageStreamAsync(byte[] imageBytes, int compressRatio, int width, int height);

		Task<Stream> GetResizedAndCompressedImageStreamAsync(Stream imageStream, int compressRatio, int width, int height);

		/// <summary>
		/// Unlike the other members, this one takes no int compression ratio; it takes target
		/// dimensions plus a float size estimate.
		/// </summary>
		Stream AdjustedImageToStream(Stream imageStream, int width, int height, float estimateMaxSize);
	}
}
