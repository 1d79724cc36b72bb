using System.Threading.Tasks;



namespace ValvaRex.Workflow.Contracts.Services
{
	/// <summary>
	/// Manager for ValvaRex native functionalities such as camera, video and choosing photo and video from device.
	/// </summary>
	public interface IMediaManager
	{
		/// <summary>
		/// Tries the get the photo from the camera, with or without a filename, and return the path.
		/// </summary>
		/// <returns>The media file or null if the user canceled.</returns>
		Task<string> TakePhotoAndGetPathAsync();

		/// <summary>
		/// Tries the get the photo from the camera, with or without a filename, and return the path.
		/// </summary>
		/// <param name="name">Name to give file.</param>
		/// <returns>The media file or null if the user canceled.</returns>
		Task<string> TakePhotoAndGetPathAsync(string name);
		
		/// <summary>
		/// Tries the get the photo from the camera, with or without a filename, and return the path.
		/// </summary>
		/// <param name="directory">Directory for image to be stored</param>
		/// <param name="name">Name to give file.</param>
		/// <returns>The media file or null if the user canceled.</returns>
		Task<string> TakePhotoAndGetPathAsync(string directory, string name);

		/// <summary>
		/// Picks a photo from the default gallery, and return the path.
		/// </summary>
		/// <returns>Media file or null if canceled.</returns>
		Task<string> PickPhotoAndGetPathAsync();

		/// <summary>
		/// Tries to record video from the camera, with or without filename, and return the path.
		/// </summary>
		/// <returns>The media file or null if the user canceled.</returns>
		Task<string> TakeVideoAndGetPathAsync();

		/// <summary>
		/// Tries to record video from the camera, with or without filename, and return the path.
		/// </summary>
		/// <param name="name">Provides an optional file name for video.</param>
		/// <returns>The media file or null if the user canceled.</returns>
		Task<string> TakeVideoAndGetPathAsync(string name);
		
		/// <summary>
		/// Tries to record video from the camera, with or without filename, and return the path.
		/// </summary>
		/// <param name="directory">Directory for video to be stored</param>
		/// <param name="name">Provides an optional file name for video.</param>
		/// <returns>The media file or null if the user canceled.</returns>
		Task<string> TakeVideoAndGetPathAsync(string directory, string name);
		
		/// <summary>
		/// Picks a video from the default gallery, and return the path.
		/// </summary>
		/// <returns>Media file or null if canceled.</returns>
		Task<string> PickVideoAndGetPathAsync();
	}
}
