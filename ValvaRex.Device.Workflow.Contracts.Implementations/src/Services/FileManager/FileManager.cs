/*
 * Paths, existence checks, copies, deletes, listings, reads, renames and saves all go to the
 * single TaltaTor manager given to the constructor, and results come back unchanged. The overloads
 * come in families. One form takes a full path and another takes a directory plus a file name, and
 * shorter forms omit the skip or replace flags, leaving those cases to the matching inner
 * overloads.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.Services;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Services.FileManager
{
    /// <summary>
    /// Adapts the TaltaTor file manager to the workflow contract. Every member is a direct
    /// pass-through, so existence checks, overwrite rules and not-found handling are all decided by
    /// the wrapped manager.
    /// </summary>
    public class FileManager : IFileManager
    {
        /// <summary>
        /// This field is set only by the constructor and never replaced. A null manager is not
        /// rejected at construction; it fails at the first member used.
        /// </summary>
        private TaltaTor.Core.File.IFileManager _FileManager;

        /// <summary>
        /// Each directory property reads through to the inner manager on every access rather than
        /// caching a value.
        /// </summary>
        public string ValvaRexDirectoryPath => _FileManager.ValvaRexDirectoryPath;

        public string ValvaRexPicturesDirectoryPath => _FileManager.ValvaRexPicturesDirectoryPath;

        public string ValvaRexPicturesDirectoryName => _FileManager.ValvaRexPicturesDirectoryName;

        public string ValvaRexTempDirectoryPath => _FileManager.ValvaRexTempDirectoryPath;

        public string ValvaRexTempDirectoryName => _FileManager.ValvaRexTempDirectoryName;

        public FileManager(TaltaTor.Core.File.IFileManager fileManager)
        {
            _FileManager = fileManager;
        }

        /// <summary>
        /// Each wrapper is async and awaits the inner task. An exception from the inner call, even
        /// one thrown before it returns a task, therefore reaches the caller through the returned
        /// Task rather than at the call site.
        /// </summary>
        public async Task<bool> CheckFileExistingAsync(string path)
        {
            var fileExist = await _FileManager.CheckFileExistingAsync(path);

            return fileExist;
        }

        /// <summary>
        /// The local form takes a directory name and a file name separately. How they combine into
        /// a path is decided by the inner manager.
        /// </summary>
        public async Task<bool> CheckFileExistingLocalAsync(string directoryName, string fileName)
        {
            var fileExist = await _FileManager.CheckFileExistingLocalAsync(directoryName, fileName);

            return fileExist;
        }

        public async Task<bool> CheckFolderExistingAsync(string path)
        {
            var folderExist = await _FileManager.CheckFolderExistingAsync(path);

            return folderExist;
        }

        public async Task<bool> CheckFolderExistingLocalAsync(string directoryName)
        {
            var folderExist = await _FileManager.CheckFolderExistingLocalAsync(directoryName);

            return folderExist;
        }

        /// <summary>
        /// The three CopyToLocalAsync overloads differ only in how many flags they pass. The
        /// shorter ones leave deleteSource and replaceExisting to the inner overloads that omit
        /// them.
        /// </summary>
        public async Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName)
        {
            await _FileManager.CopyToLocalAsync(sourcePath, destinationFolder, destinationName);
        }

        public async Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource)
        {
            await _FileManager.CopyToLocalAsync(sourcePath, destinationFolder, destinationName, deleteSource);
        }

        public async Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource, bool replaceExisting)
        {
            await _FileManager.CopyToLocalAsync(sourcePath, destinationFolder, destinationName, deleteSource, replaceExisting);
        }

        public async Task CreateFolderAsync(string folderName)
        {
            await _FileManager.CreateFolderAsync(folderName);
        }

        /// <summary>
        /// skipIfAlreadyExisting is forwarded as is; the one-argument form passes no such flag.
        /// </summary>
        public async Task CreateFolderAsync(string folderName, bool skipIfAlreadyExisting)
        {
            await _FileManager.CreateFolderAsync(folderName, skipIfAlreadyExisting);
        }

        public async Task DeleteFileAsync(string filePath)
        {
            await _FileManager.DeleteFileAsync(filePath);
        }

        /// <summary>
        /// Overload resolution matters here. DeleteFileAsync(path, true) binds to this
        /// path-plus-flag form, while a call with two strings binds to the folder-plus-file form
        /// below.
        /// </summary>
        public async Task DeleteFileAsync(string filePath, bool skipIfNotFound)
        {
            await _FileManager.DeleteFileAsync(filePath, skipIfNotFound);
        }

        public async Task DeleteFileAsync(string folderName, string fileName)
        {
            await _FileManager.DeleteFileAsync(folderName, fileName);
        }

        public async Task DeleteFileAsync(string folderName, string fileName, bool skipIfNotFound)
        {
            await _FileManager.DeleteFileAsync(folderName, fileName, skipIfNotFound);
        }
        /// <summary>
        /// The sequence is handed over without being enumerated here. A lazy IEnumerable is
        /// therefore enumerated by the inner manager, which also decides what happens on null or
        /// empty input.
        /// </summary>
        public async Task DeleteFilesAsync(IEnumerable<string> filesPaths)
        {
            await _FileManager.DeleteFilesAsync(filesPaths);
        }

        public async Task DeleteFilesAsync(IEnumerable<string> filesPaths, bool skipIfNotFound)
        {
            await _FileManager.DeleteFilesAsync(filesPaths, skipIfNotFound);
        }

        public async Task DeleteFolderAsync(string folderPath)
        {
            await _FileManager.DeleteFolderAsync(folderPath);
        }

        public async Task DeleteFolderAsync(string folderPath, bool skipIfNotFound)
        {
            await _FileManager.DeleteFolderAsync(folderPath, skipIfNotFound);
        }

        public async Task DeleteFoldersAsync(IEnumerable<string> foldersPaths)
        {
            await _FileManager.DeleteFoldersAsync(foldersPaths);
        }

        public async Task DeleteFoldersAsync(IEnumerable<string> foldersPaths, bool skipIfNotFound)
        {
            await _FileManager.DeleteFoldersAsync(foldersPaths, skipIfNotFound);
        }

        /// <summary>
        /// The byte array is the inner manager's own result, returned without a copy.
        /// </summary>
        public async Task<byte[]> GetFileByteArrayAsync(string filePath)
        {
            var fileByteArray = await _FileManager.GetFileByteArrayAsync(filePath);

            return fileByteArray;
        }

        public async Task<byte[]> GetFileByteArrayAsync(string directoryName, string fileName)
        {
            var fileByteArray = await _FileManager.GetFileByteArrayAsync(directoryName, fileName);

            return fileByteArray;
        }

        /// <summary>
        /// The returned Stream is passed through untouched: this class neither reads, rewinds nor
        /// disposes it.
        /// </summary>
        public async Task<Stream> GetFileStreamAsync(string filePath)
        {
            var fileStream = await _FileManager.GetFileStreamAsync(filePath);

            return fileStream;
        }

        public async Task<Stream> GetFileStreamAsync(string directoryName, string fileName)
        {
            var fileStream = await _FileManager.GetFileStreamAsync(directoryName, fileName);

            return fileStream;
        }

        /// <summary>
        /// relativePathFromLocal is forwarded unchanged. ListElementsAsync, ListFilesAsync and
        /// ListFoldersAsync differ only in which inner listing they call.
        /// </summary>
        public async Task<IEnumerable<string>> ListElementsAsync(string relativePathFromLocal)
        {
            var elements = await _FileManager.ListElementsAsync(relativePathFromLocal);

            return elements;
        }

        public async Task<IEnumerable<string>> ListFilesAsync(string relativePathFromLocal)
        {
            var files = await _FileManager.ListFilesAsync(relativePathFromLocal);

            return files;
        }

        public async Task<IEnumerable<string>> ListFoldersAsync(string relativePathFromLocal)
        {
            var folders = await _FileManager.ListFoldersAsync(relativePathFromLocal);

            return folders;
        }

        public async Task RenameAsync(string directoryName, string fileName, string newFileName)
        {
            await _FileManager.RenameAsync(directoryName, fileName, newFileName);
        }

        /// <summary>
        /// replaceExisting goes straight to the inner rename. The three-argument overload above
        /// relies on the inner overload without the flag.
        /// </summary>
        public async Task RenameAsync(string directoryName, string fileName, string newFileName, bool replaceExisting)
        {
            await _FileManager.RenameAsync(directoryName, fileName, newFileName, replaceExisting);
        }

        /// <summary>
        /// The incoming stream is handed to the inner save without being read, repositioned or
        /// disposed here. Whatever position the caller left it at is what the inner manager sees.
        /// </summary>
        public async Task SaveFileAsync(string folderName, string fileName, Stream fileStream)
        {
            await _FileManager.SaveFileAsync(folderName, fileName, fileStream);
        }

        public async Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray)
        {
            await _FileManager.SaveFileAsync(folderName, fileName, fileByteArray);
        }

        public async Task SaveFileAsync(string folderName, string fileName, Stream fileStream, bool replaceExisting)
        {
            await _FileManager.SaveFileAsync(folderName, fileName, fileStream, replaceExisting);
        }

        public async Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray, bool replaceExisting)
        {
            await _FileManager.SaveFileAsync(folderName, fileName, fileByteArray, replaceExisting);
        }
    }
}
