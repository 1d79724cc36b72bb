/*
 * Declares asynchronous storage operations around exposed base, pictures and temp directories:
 * saving from streams or byte arrays, deleting files and folders, creating folders, copying,
 * existence checks, reading and listing, and renaming. Most operations come in overloads that take
 * either a full path or a folder name plus a file name. Many also take a flag that relaxes a
 * failure case, such as replacing an existing target or skipping a missing or already existing
 * one. The shorter overloads do not state their default for these flags, so callers that depend on
 * one behaviour should pass the flag explicitly.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;



namespace ValvaRex.Workflow.Contracts.Services
{
	public interface IFileManager
	{
		string ValvaRexDirectoryPath { get; }

		string ValvaRexPicturesDirectoryPath { get; }

		string ValvaRexPicturesDirectoryName { get; }

		string ValvaRexTempDirectoryPath { get; }

		string ValvaRexTempDirectoryName { get; }



		/// <summary>
		/// Each save target is given as a folder name plus a file name rather than a full path; the
		/// four overloads differ only in payload type and in the replaceExisting flag.
		/// </summary>
		Task SaveFileAsync(string folderName, string fileName, Stream fileStream);

		Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray);

		Task SaveFileAsync(string folderName, string fileName, Stream fileStream, bool replaceExisting);

		Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray, bool replaceExisting);

		

		Task DeleteFileAsync(string filePath);

		Task DeleteFileAsync(string filePath, bool skipIfNotFound);
		
		Task DeleteFileAsync(string folderName, string fileName);
		
		Task DeleteFileAsync(string folderName, string fileName, bool skipIfNotFound);
		
		Task DeleteFilesAsync(IEnumerable<string> filesPaths);

		Task DeleteFilesAsync(IEnumerable<string> filesPaths, bool skipIfNotFound);

		

		Task CreateFolderAsync(string folderName);

		Task CreateFolderAsync(string folderName, bool skipIfAlreadyExisting);

		Task DeleteFolderAsync(string folderPath);

		Task DeleteFolderAsync(string folderPath, bool skipIfNotFound);

		Task DeleteFoldersAsync(IEnumerable<string> foldersPaths);

		Task DeleteFoldersAsync(IEnumerable<string> foldersPaths, bool skipIfNotFound);



		/// <summary>
		/// The overloads add, in order, whether the source is deleted after copying and whether an
		/// existing destination is overwritten.
		/// </summary>
		Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName);

		Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource);

		Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource, bool replaceExisting);



		Task<bool> CheckFileExistingAsync(string path);

		Task<bool> CheckFileExistingLocalAsync(string directoryName, string fileName);
		
		Task<bool> CheckFolderExistingAsync(string path);
		
		Task<bool> CheckFolderExistingLocalAsync(string directoryName);



		Task<Stream> GetFileStreamAsync(string filePath);

		Task<Stream> GetFileStreamAsync(string directoryName, string fileName);

		Task<byte[]> GetFileByteArrayAsync(string filePath);

		Task<byte[]> GetFileByteArrayAsync(string directoryName, string fileName);



		Task<IEnumerable<string>> ListElementsAsync(string relativePathFromLocal);

		Task<IEnumerable<string>> ListFoldersAsync(string relativePathFromLocal);

		Task<IEnumerable<string>> ListFilesAsync(string relativePathFromLocal);

		

		Task RenameAsync(string directoryName, string fileName, string newFileName);

		Task RenameAsync(string directoryName, string fileName, string newFileName, bool replaceExisting);
	}
}
