using System.IO;

namespace ValvaRex
{
	/// <summary>
	/// App constants.
	/// </summary>
	public class AppConstants
	{
		/// <summary>
		/// Root path used by the app
		/// </summary>
		public const string APP_DIR = "//data//data//com.ValvaRex.ValvaRex//";

		/// <summary>
		/// PATH OF STORING INTERNAL FILES
		/// </summary>
		public const string FILES_DIR = "files//";


		/// <summary>
		/// NAME OF THE APPINFO FILE
		/// </summary>
		public const string APPINFO_FILE_NAME = "appinfo.xml";

		public static string FilesDir
		{
			get
			{
				// Path.Combine keeps the doubled slashes, giving
				// "//data//data//com.ValvaRex.ValvaRex//files//".
				return Path.Combine(AppConstants.APP_DIR, AppConstants.FILES_DIR);
			}
		}
	}
}
