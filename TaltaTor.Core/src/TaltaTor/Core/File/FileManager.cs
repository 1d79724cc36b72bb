/*
 * Wraps the PCLStorage app-local storage folder in an async file service. It saves bytes or
 * streams into named subfolders, deletes files and folders singly or in batches, copies or moves a
 * file in from any path, checks existence, reads contents into memory, lists names and renames
 * files. Overloads without a flag forward to the full version with a default: replace on save and
 * copy, skip missing items on delete. Each full version validates its arguments with Conditions,
 * resolves a folder under local storage or an absolute path, turns PCLStorage not-found exceptions
 * and null results into the System.IO exceptions, then hands the stream work to a private helper.
 * The constructor captures the local storage root and makes sure the pictures and temp folders
 * exist before any other member runs.
 */
using Conditions;
using PCLStorage;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Threading.Tasks;
using System.Linq;

namespace TaltaTor.Core.File {
    /// <summary>
    /// All state is set in the constructor and never reassigned, so every member works against the
    /// same storage root.
    /// </summary>
    public class FileManager : IFileManager

    {
        /// <summary>
        /// Used for lookups by absolute path, as opposed to names relative to local storage.
        /// </summary>
        private IFileSystem _FileSystem;
        /// <summary>
        /// Root for every name-based lookup; folder and file names passed to the relative overloads
        /// are resolved directly beneath it.
        /// </summary>
        private IFolder _LocalStorageFolder;

        /// <summary>
        /// Plain folder names relative to the local storage root, not paths.
        /// </summary>
        private string _PicturesDirectoryName;
        private string _TempDirectoryName;

        /// <summary>
        /// Blocks the calling thread until both standard folders exist, so the properties below
        /// point at real directories once construction returns.
        /// </summary>
        public FileManager() {
            _FileSystem = FileSystem.Current;
            _PicturesDirectoryName = "pictures";
            _TempDirectoryName = "temp";

            _LocalStorageFolder = _FileSystem.LocalStorage;

            // The single-argument CreateFolderAsync opens an existing folder instead of failing,
            // so constructing the manager again is harmless. A failure surfaces through Wait as an
            // AggregateException.
            CreateFolderAsync(_PicturesDirectoryName).Wait();
            CreateFolderAsync(_TempDirectoryName).Wait();

        }

        /// <summary>
        /// The absolute path of the local storage root as reported by PCLStorage.
        /// </summary>
        public string ValvaRexDirectoryPath { get { return _LocalStorageFolder.Path; } }
        /// <summary>
        /// Path.Combine appends the folder name to the root, so a root R yields R, a separator,
        /// then pictures.
        /// </summary>
        public string ValvaRexPicturesDirectoryPath { get { return Path.Combine(_LocalStorageFolder.Path, _PicturesDirectoryName); } }
        public string ValvaRexPicturesDirectoryName { get { return _PicturesDirectoryName; } }
        public string ValvaRexTempDirectoryName { get { return _TempDirectoryName; } }
        /// <summary>
        /// Built the same way as the pictures path, from the temp folder name.
        /// </summary>
        public string ValvaRexTempDirectoryPath { get { return Path.Combine(_LocalStorageFolder.Path, _TempDirectoryName); } }



        /// <summary>
        /// Defaults to replacing an existing file of the same name.
        /// </summary>
        public async Task SaveFileAsync(string folderName, string fileName, Stream fileStream) {

            await SaveFileAsync(folderName, fileName, fileStream, true).ConfigureAwait(false);

        }





        public async Task SaveFileAsync(string folderName, string fileName, Stream fileStream, bool replaceExisting) {

            // The call chain runs left to right, so a null stream fails IsNotNull before Position
            // is read. A stream that was already read is rejected rather than rewound, because
            // GetByteArray copies only from the current position onward.
            Condition.Requires(fileStream, "fileStream")
                     .IsNotNull()
                     .Evaluate(fileStream.Position == 0, "stream position must be 0");

            string folderNameValue = folderName;
            string fileNameValue = fileName;
            // The whole stream is buffered in memory. An empty stream then fails the non-zero
            // length check in the byte-array overload.
            byte[] streamValue = await GetByteArray(fileStream);

            await SaveFileAsync(folderNameValue, fileNameValue, streamValue, replaceExisting).ConfigureAwait(false);

        }





        /// <summary>
        /// Defaults to replacing an existing file of the same name.
        /// </summary>
        public async Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray) {

            await SaveFileAsync(folderName, fileName, fileByteArray, true).ConfigureAwait(false);

        }





        public async Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray, bool replaceExisting) {

            Condition.Requires(folderName, "folderName")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(fileName, "fileName")
                     .IsNotNullOrWhiteSpace();
            // Zero-length content is rejected, so this method cannot create an empty file.
            Condition.Requires(fileByteArray, "fileByteArray")
                     .IsNotNull()
                     .Evaluate(fileByteArray.Length != 0, "fileByteArray must have non-zero length");


            IFolder wantedFolder;
            // The target folder must already exist directly under local storage. Unlike
            // CopyToLocalAsync, saving never creates it.
            try {
                wantedFolder = await _LocalStorageFolder.GetFolderAsync(folderName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                throw new System.IO.DirectoryNotFoundException();
            }
            // A null lookup result is treated the same as the not-found exception.
            if (wantedFolder == null) {
                throw new System.IO.DirectoryNotFoundException();
            }



            // With replaceExisting false the collision option is FailIfExists, so an existing file
            // makes CreateFileAsync throw before anything is written. With true, the existing file
            // is replaced.
            IFile wantedFile = await wantedFolder.CreateFileAsync(fileName, replaceExisting != true ? CreationCollisionOption.FailIfExists : CreationCollisionOption.ReplaceExisting).ConfigureAwait(false);
            // The byte array is written from offset zero across its full length.
            await WriteByteArrayToFile(fileByteArray, wantedFile).ConfigureAwait(false);

        }





        /// <summary>
        /// Defaults to skipping silently when the file is absent.
        /// </summary>
        public async Task DeleteFileAsync(string filePath) {

            await DeleteFileAsync(filePath, true).ConfigureAwait(false);

        }





        public async Task DeleteFileAsync(string filePath, bool skipIfNotFound) {

            Condition.Requires(filePath, "filePath")
                     .IsNotNullOrWhiteSpace();

            IFile wantedFile;
            try {
                // Resolves an absolute path through the file system rather than a name under local
                // storage.
                wantedFile = await _FileSystem.GetFileFromPathAsync(filePath).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.FileNotFoundException) {
                // With skipIfNotFound set, a missing file ends the call quietly. Otherwise it
                // becomes a System.IO.FileNotFoundException that carries the path.
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.FileNotFoundException("file not found", filePath);
            }
            // Covers a lookup that returns null instead of throwing, with the same skip-or-throw
            // choice.
            if (wantedFile == null) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.FileNotFoundException("file not found", filePath);
            }

            await DeleteFileAsyncInternal(wantedFile).ConfigureAwait(false);

        }



        /// <summary>
        /// Defaults to skipping silently when the folder or the file is absent.
        /// </summary>
        public async Task DeleteFileAsync(string folderName, string fileName) {

            await DeleteFileAsync(folderName, fileName, true).ConfigureAwait(false);

        }





        /// <summary>
        /// Looks up the folder by name under local storage, then the file by name inside it. A
        /// missing folder is treated like a missing file with respect to skipIfNotFound.
        /// </summary>
        public async Task DeleteFileAsync(string folderName, string fileName, bool skipIfNotFound) {

            Condition.Requires(folderName, "folderName")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(fileName, "fileName")
                     .IsNotNullOrWhiteSpace();


            IFolder wantedFolder;
            try {
                wantedFolder = await _LocalStorageFolder.GetFolderAsync(folderName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.DirectoryNotFoundException();
            }
            if (wantedFolder == null) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.DirectoryNotFoundException();
            }


            IFile wantedFile;
            try {
                wantedFile = await wantedFolder.GetFileAsync(fileName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.FileNotFoundException) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.FileNotFoundException("file not found", fileName);
            }
            if (wantedFile == null) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.FileNotFoundException("file not found", fileName);
            }

            await DeleteFileAsyncInternal(wantedFile).ConfigureAwait(false);

        }








        /// <summary>
        /// Defaults to skipping missing files.
        /// </summary>
        public async Task DeleteFilesAsync(IEnumerable<string> filesPaths) {

            await DeleteFilesAsync(filesPaths, true).ConfigureAwait(false);

        }





        /// <summary>
        /// Deletes one path at a time in order. The first failure stops the loop, and files already
        /// deleted stay deleted. A null or blank entry fails the argument check of the single-file
        /// overload.
        /// </summary>
        public async Task DeleteFilesAsync(IEnumerable<string> filesPaths, bool skipIfNotFound) {

            Condition.Requires(filesPaths, "filesPaths")
                     .IsNotNull();

            foreach (string filePath in filesPaths)
                await DeleteFileAsync(filePath, skipIfNotFound).ConfigureAwait(false);

        }





        /// <summary>
        /// Defaults to opening an existing folder rather than failing.
        /// </summary>
        public async Task CreateFolderAsync(string folderName) {

            await CreateFolderAsync(folderName, true).ConfigureAwait(false);

        }





        /// <summary>
        /// Creates a single folder directly under local storage. Passing false for
        /// skipIfAlreadyExisting selects FailIfExists, so an existing folder then throws.
        /// </summary>
        public async Task CreateFolderAsync(string folderName, bool skipIfAlreadyExisting) {

            Condition.Requires(folderName, "folderName")
                     .IsNotNullOrWhiteSpace();

            await _LocalStorageFolder.CreateFolderAsync(folderName, skipIfAlreadyExisting ? CreationCollisionOption.OpenIfExists : CreationCollisionOption.FailIfExists).ConfigureAwait(false);

        }





        /// <summary>
        /// Defaults to skipping silently when the folder is absent.
        /// </summary>
        public async Task DeleteFolderAsync(string folderPath) {
            await DeleteFolderAsync(folderPath, true);
        }





        public async Task DeleteFolderAsync(string folderPath, bool skipIfNotFound) {

            Condition.Requires(folderPath, "folderPath")
                     .IsNotNullOrWhiteSpace();


            IFolder wantedFolder;
            try {
                // Resolves an absolute path, like DeleteFileAsync(string, bool), and maps a
                // missing folder to a skip or a System.IO.DirectoryNotFoundException.
                wantedFolder = await _FileSystem.GetFolderFromPathAsync(folderPath).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.DirectoryNotFoundException();
            }
            if (wantedFolder == null) {
                if (skipIfNotFound == true)
                    return;
                else
                    throw new System.IO.DirectoryNotFoundException();
            }

            await DeleteFolderAsyncInternal(wantedFolder).ConfigureAwait(false);

        }





        /// <summary>
        /// Defaults to skipping missing folders.
        /// </summary>
        public async Task DeleteFoldersAsync(IEnumerable<string> foldersPaths) {

            await DeleteFoldersAsync(foldersPaths, true).ConfigureAwait(false);

        }





        /// <summary>
        /// Deletes sequentially. The first failure stops the loop, and earlier deletions are kept.
        /// </summary>
        public async Task DeleteFoldersAsync(IEnumerable<string> foldersPaths, bool skipIfNotFound) {

            Condition.Requires(foldersPaths, "foldersPaths")
                     .IsNotNull();


            foreach (string folderPath in foldersPaths)
                await DeleteFolderAsync(folderPath, skipIfNotFound).ConfigureAwait(false);

        }





        /// <summary>
        /// Defaults to copying rather than moving, and to replacing an existing destination.
        /// </summary>
        public async Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName) {

            await CopyToLocalAsync(sourcePath, destinationFolder, destinationName, false, true).ConfigureAwait(false);

        }






        /// <summary>
        /// Defaults to replacing an existing destination.
        /// </summary>
        public async Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource) {

            await CopyToLocalAsync(sourcePath, destinationFolder, destinationName, deleteSource, true).ConfigureAwait(false);

        }







        /// <summary>
        /// The source is an absolute path. The destination is a folder name under local storage
        /// plus a file name, and the folder is created when absent.
        /// </summary>
        public async Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource, bool replaceExisting) {

            Condition.Requires(sourcePath, "sourcePath")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(destinationFolder, "destinationFolder")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(destinationName, "destinationName")
                     .IsNotNullOrWhiteSpace();


            IFile fileToCopy;
            try {
                fileToCopy = await _FileSystem.GetFileFromPathAsync(sourcePath).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.FileNotFoundException) {
                throw new System.IO.FileNotFoundException("file not found", sourcePath);
            }
            if (fileToCopy == null) {
                throw new System.IO.FileNotFoundException("file not found", sourcePath);
            }



            // Move branch: the destination folder is created first so the target's parent exists.
            // The target is the root, the folder and the name joined, e.g. R/pictures/a.jpg for
            // folder pictures and name a.jpg.
            if (deleteSource == true) {
                await CreateFolderAsync(destinationFolder).ConfigureAwait(false);
                // The collision option is ReplaceExisting or FailIfExists according to
                // replaceExisting. The source file no longer exists at its old path afterwards.
                await fileToCopy.MoveAsync(System.IO.Path.Combine(_LocalStorageFolder.Path, destinationFolder, destinationName), replaceExisting == true ? NameCollisionOption.ReplaceExisting : NameCollisionOption.FailIfExists).ConfigureAwait(false);
            }
            else {

                // Copy branch: create or open the folder, create the destination file, read the
                // source fully into memory, then write it. The source is left in place.
                await CreateFolderAsync(destinationFolder).ConfigureAwait(false);
                IFolder wantedFolder = await _LocalStorageFolder.GetFolderAsync(destinationFolder).ConfigureAwait(false);
                IFile copiedFile = await wantedFolder.CreateFileAsync(destinationName, replaceExisting == true ? CreationCollisionOption.ReplaceExisting : CreationCollisionOption.FailIfExists).ConfigureAwait(false);

                byte[] fileContentByteArray;
                // The using block disposes the source stream before the destination is written.
                using (Stream sourceStream = await fileToCopy.OpenAsync(PCLStorage.FileAccess.Read).ConfigureAwait(false)) {
                    fileContentByteArray = await GetByteArray(sourceStream).ConfigureAwait(false);
                }
                await WriteByteArrayToFile(fileContentByteArray, copiedFile).ConfigureAwait(false);

            }

        }





        /// <summary>
        /// Looks up an absolute path and answers false only when the lookup yields null. An
        /// exception from the lookup is not caught and propagates to the caller.
        /// </summary>
        public async Task<bool> CheckFileExistingAsync(string path) {

            Condition.Requires(path, "path")
                     .IsNotNullOrWhiteSpace();


            IFile wantedFile = await _FileSystem.GetFileFromPathAsync(path).ConfigureAwait(false);

            if (wantedFile == null) {
                return false;
            }
            else {
                return true;
            }

        }





        /// <summary>
        /// A missing folder yields false rather than an exception, so this method does not throw
        /// for absent paths once its arguments are valid.
        /// </summary>
        public async Task<bool> CheckFileExistingLocalAsync(string directoryName, string fileName) {

            Condition.Requires(directoryName, "directoryName")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(fileName, "fileName")
                     .IsNotNullOrWhiteSpace();


            IFolder wantedFolder;
            try {
                wantedFolder = await _LocalStorageFolder.GetFolderAsync(directoryName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                return false;
            }
            if (wantedFolder == null) {
                return false;
            }


            // Only FileExists counts, so a subfolder with the same name yields false.
            if (ExistenceCheckResult.FileExists == await wantedFolder.CheckExistsAsync(fileName).ConfigureAwait(false)) {
                return true;
            }
            else {
                return false;
            }

        }





        /// <summary>
        /// Looks up an absolute path and answers false only on a null result. Lookup exceptions
        /// propagate.
        /// </summary>
        public async Task<bool> CheckFolderExistingAsync(string path) {

            Condition.Requires(path, "path")
                     .IsNotNullOrWhiteSpace();


            IFolder wantedFolder = await _FileSystem.GetFolderFromPathAsync(path).ConfigureAwait(false);

            if (wantedFolder == null) {
                return false;
            }
            else {
                return true;
            }

        }





        public async Task<bool> CheckFolderExistingLocalAsync(string directoryName) {

            Condition.Requires(directoryName, "directoryName")
                     .IsNotNullOrWhiteSpace();


            // Only FolderExists counts, so a file with that name directly under local storage
            // yields false.
            if (ExistenceCheckResult.FolderExists == await _LocalStorageFolder.CheckExistsAsync(directoryName).ConfigureAwait(false)) {
                return true;
            }
            else {
                return false;
            }

        }





        /// <summary>
        /// Returns an in-memory copy of the whole file positioned at zero. The file itself is
        /// already closed, and the caller owns the returned stream.
        /// </summary>
        public async Task<Stream> GetFileStreamAsync(string filePath) {

            Condition.Requires(filePath, "filePath")
                     .IsNotNullOrWhiteSpace();


            IFile wantedFile;
            try {
                wantedFile = await _FileSystem.GetFileFromPathAsync(filePath).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.FileNotFoundException) {
                throw new System.IO.FileNotFoundException("file not found", filePath);
            }
            if (wantedFile == null) {
                throw new System.IO.FileNotFoundException("file not found", filePath);
            }


            return await GetStreamFromFileInternal(wantedFile).ConfigureAwait(false);

        }





        /// <summary>
        /// Name-based variant of the overload above. A missing folder throws
        /// DirectoryNotFoundException, and a missing file throws FileNotFoundException naming the
        /// file.
        /// </summary>
        public async Task<Stream> GetFileStreamAsync(string directoryName, string fileName) {

            Condition.Requires(directoryName, "directoryName")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(fileName, "fileName")
                     .IsNotNullOrWhiteSpace();


            IFolder wantedFolder;
            try {
                wantedFolder = await _LocalStorageFolder.GetFolderAsync(directoryName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                throw new System.IO.DirectoryNotFoundException();
            }
            if (wantedFolder == null) {
                throw new System.IO.DirectoryNotFoundException();
            }


            IFile wantedFile;
            try {
                wantedFile = await wantedFolder.GetFileAsync(fileName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.FileNotFoundException) {
                throw new System.IO.FileNotFoundException("file not found", fileName);
            }
            if (wantedFile == null) {
                throw new System.IO.FileNotFoundException("file not found", fileName);
            }


            return await GetStreamFromFileInternal(wantedFile).ConfigureAwait(false);

        }






        /// <summary>
        /// GetFileStreamAsync always produces a MemoryStream through GetStreamFromFileInternal, so
        /// the as-cast yields that stream.
        /// </summary>
        public async Task<byte[]> GetFileByteArrayAsync(string filePath) {

            Stream retrievedFileStream = await GetFileStreamAsync(filePath).ConfigureAwait(false);

            MemoryStream wantedMemoryStream = retrievedFileStream as MemoryStream;

            // ToArray copies the entire buffer regardless of Position.
            return wantedMemoryStream.ToArray();

        }





        public async Task<byte[]> GetFileByteArrayAsync(string directoryName, string fileName) {

            Stream retrievedFileStream = await GetFileStreamAsync(directoryName, fileName).ConfigureAwait(false);

            MemoryStream wantedMemoryStream = retrievedFileStream as MemoryStream;

            return wantedMemoryStream.ToArray();

        }





        /// <summary>
        /// Folder names come first, then file names, all as bare names rather than paths. For
        /// example, a folder holding subfolder x and file y.txt yields x, then y.txt. A null or
        /// blank argument lists the local storage root.
        /// </summary>
        public async Task<IEnumerable<string>> ListElementsAsync(string relativePathFromLocal) {

            IEnumerable<string> elementsList = Enumerable.Empty<string>();

            elementsList = Enumerable.Concat(elementsList,
                                                await ListFoldersAsync(relativePathFromLocal).ConfigureAwait(false));

            return Enumerable.Concat(elementsList,
                                        await ListFilesAsync(relativePathFromLocal).ConfigureAwait(false));

        }





        /// <summary>
        /// A null or blank argument lists folders directly under the root. Otherwise it lists
        /// folders one level inside the named folder, which must exist.
        /// </summary>
        public async Task<IEnumerable<string>> ListFoldersAsync(string relativePathFromLocal) {
            List<string> returnList = new List<string>();
            IList<IFolder> wantedFolders;
            if (string.IsNullOrWhiteSpace(relativePathFromLocal)) {
                wantedFolders = await _LocalStorageFolder.GetFoldersAsync().ConfigureAwait(false);
            }
            else {
                IFolder wantedFolder;
                try {
                    wantedFolder = await _LocalStorageFolder.GetFolderAsync(relativePathFromLocal).ConfigureAwait(false);
                }
                catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                    throw new System.IO.DirectoryNotFoundException();
                }
                if (wantedFolder == null) {
                    throw new System.IO.DirectoryNotFoundException();
                }

                wantedFolders = await wantedFolder.GetFoldersAsync().ConfigureAwait(false);
            }

            foreach (IFolder folder in wantedFolders) {
                returnList.Add(folder.Name);
            }

            // Concat yields a lazy LINQ sequence over the list rather than the list itself, so
            // callers cannot cast the result back to List.
            return Enumerable.Concat(Enumerable.Empty<string>(), returnList);
        }





        /// <summary>
        /// Same lookup rules as ListFoldersAsync, but collects file names.
        /// </summary>
        public async Task<IEnumerable<string>> ListFilesAsync(string relativePathFromLocal) {
            List<string> returnList = new List<string>();
            IList<IFile> wantedFiles;
            if (string.IsNullOrWhiteSpace(relativePathFromLocal)) {
                wantedFiles = await _LocalStorageFolder.GetFilesAsync().ConfigureAwait(false);
            }
            else {
                IFolder wantedFolder;
                try {
                    wantedFolder = await _LocalStorageFolder.GetFolderAsync(relativePathFromLocal).ConfigureAwait(false);
                }
                catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                    throw new System.IO.DirectoryNotFoundException();
                }
                if (wantedFolder == null) {
                    throw new System.IO.DirectoryNotFoundException();
                }

                wantedFiles = await wantedFolder.GetFilesAsync().ConfigureAwait(false);
            }

            foreach (IFile file in wantedFiles) {
                returnList.Add(file.Name);
            }
            return Enumerable.Concat(Enumerable.Empty<string>(), returnList);
        }





        /// <summary>
        /// Defaults to replacing a file that already has the new name.
        /// </summary>
        public async Task RenameAsync(string directoryName, string fileName, string newFileName) {

            await RenameAsync(directoryName, fileName, newFileName, true).ConfigureAwait(false);

        }





        /// <summary>
        /// Renames within the same folder. The folder and the file must exist, otherwise the
        /// matching System.IO exception is thrown.
        /// </summary>
        public async Task RenameAsync(string directoryName, string fileName, string newFileName, bool replaceExisting) {

            Condition.Requires(directoryName, "directoryName")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(fileName, "fileName")
                     .IsNotNullOrWhiteSpace();
            Condition.Requires(newFileName, "newFileName")
                     .IsNotNullOrWhiteSpace();


            IFolder wantedFolder;
            try {
                wantedFolder = await _LocalStorageFolder.GetFolderAsync(directoryName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.DirectoryNotFoundException) {
                throw new System.IO.DirectoryNotFoundException();
            }
            if (wantedFolder == null) {
                throw new System.IO.DirectoryNotFoundException();
            }


            IFile wantedFile;
            try {
                wantedFile = await wantedFolder.GetFileAsync(fileName).ConfigureAwait(false);
            }
            catch (PCLStorage.Exceptions.FileNotFoundException) {
                throw new System.IO.FileNotFoundException("file not found", fileName);
            }
            if (wantedFile == null) {
                throw new System.IO.FileNotFoundException("file not found", fileName);
            }


            // A false value selects FailIfExists, so renaming onto an existing name throws instead
            // of overwriting.
            NameCollisionOption replaceExistingParameter = replaceExisting != true ? NameCollisionOption.FailIfExists : NameCollisionOption.ReplaceExisting;
            await wantedFile.RenameAsync(newFileName, replaceExistingParameter).ConfigureAwait(false);

        }













        #region Private Methods

        /// <summary>
        /// Copies the whole file into memory so the caller's stream does not keep the file open.
        /// </summary>
        private async Task<Stream> GetStreamFromFileInternal(IFile file) {
            MemoryStream fileMemoryStream = new MemoryStream();

            using (Stream fileStream = await file.OpenAsync(PCLStorage.FileAccess.Read)) {
                await fileStream.CopyToAsync(fileMemoryStream).ConfigureAwait(false);
            }

            // Rewinds after the copy so readers start at the first byte. Without this, reading the
            // returned stream would yield nothing because the position would sit at the end.
            fileMemoryStream.Position = 0;

            return fileMemoryStream;
        }





        /// <summary>
        /// Copies from the stream's current position to its end, which is why SaveFileAsync
        /// requires position zero. The array is taken before the buffer is disposed.
        /// </summary>
        private async Task<byte[]> GetByteArray(Stream contentStream) {

            byte[] contentByteArray;
            using (MemoryStream swapStream = new MemoryStream()) {
                await contentStream.CopyToAsync(swapStream).ConfigureAwait(false);
                contentByteArray = swapStream.ToArray();
            }
            return contentByteArray;
        }







        /// <summary>
        /// Opens the file for read and write and writes the full array from offset zero. Flush runs
        /// before disposal ends the write.
        /// </summary>
        private async Task WriteByteArrayToFile(byte[] contentByteArray, IFile destinationFile) {

            using (Stream destinationStream = await destinationFile.OpenAsync(PCLStorage.FileAccess.ReadAndWrite)) {
                await destinationStream.WriteAsync(contentByteArray, 0, contentByteArray.Length).ConfigureAwait(false);
                destinationStream.Flush();
            }
        }





        /// <summary>
        /// Deletion is delegated to PCLStorage's IFile.DeleteAsync.
        /// </summary>
        private async Task DeleteFileAsyncInternal(IFile fileToDelete) {
            await fileToDelete.DeleteAsync().ConfigureAwait(false);
        }





        /// <summary>
        /// Deletion is delegated to PCLStorage's IFolder.DeleteAsync.
        /// </summary>
        private async Task DeleteFolderAsyncInternal(IFolder folderToDelete) {
            await folderToDelete.DeleteAsync().ConfigureAwait(false);
        }




        #endregion




    }
}
