using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace TaltaTor.Core.File
{
    /// <summary>
    /// Local file storage operations; folder and file names are relative to the local storage root
    /// unless a full path is asked for.
    /// </summary>
    public interface IFileManager
    {
        string ValvaRexDirectoryPath { get; }
        string ValvaRexPicturesDirectoryPath { get; }
        string ValvaRexPicturesDirectoryName { get; }
        string ValvaRexTempDirectoryPath { get; }
        string ValvaRexTempDirectoryName { get;  }

        /// <summary>
        /// Salva il file nella cartella specificata, che verrà creata non esiste. Sovrascrive un eventuale file con lo stesso nome.
        /// </summary>
        Task SaveFileAsync(string folderName, string fileName, Stream fileStream);

        /// <summary>
        ///  Salva il file nella cartella specificata, che verrà creata non esiste. Sovrascrive un eventuale file con lo stesso nome.
        /// </summary>
        Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray);

        /// <summary>
        /// Metodo per la scrittura del file nello storage locale. 
        /// Scrive il file e sovrascrive se <paramref name="replaceExisting"/> è impostato a true,
        /// in caso contrario aggiunge una numerazione al nome.
        /// </summary>
        Task SaveFileAsync(string folderName, string fileName, Stream fileStream, bool replaceExisting);

        /// <summary>
        /// Metodo per la scrittura del file nello storage locale. 
        /// Scrive il file e sovrascrive se <paramref name="replaceExisting"/> è impostato a true,
        /// in caso contrario aggiunge una numerazione al nome.
        /// </summary>
        Task SaveFileAsync(string folderName, string fileName, byte[] fileByteArray, bool replaceExisting);

        /// <summary>
        /// Elimina file dallo storage locale
        /// </summary>
        Task DeleteFileAsync(string filePath);

        /// <summary>
        /// Elimina file dallo storage locale
        /// </summary>
        Task DeleteFileAsync(string filePath, bool skipIfNotFound);

        /// <summary>
        /// Elimina file dallo storage locale
        /// </summary>
        Task DeleteFileAsync(string folderName, string fileName);

        /// <summary>
        /// Elimina file dallo storage locale
        /// </summary>
        Task DeleteFileAsync(string folderName, string fileName, bool skipIfNotFound);

        /// <summary>
        /// Elimina più file dallo storage locale
        /// </summary>
        Task DeleteFilesAsync(IEnumerable<string> filesPaths);

        /// <summary>
        /// Elimina più file dallo storage locale
        /// </summary>
        Task DeleteFilesAsync(IEnumerable<string> filesPaths, bool skipIfNotFound);

        /// <summary>
        /// Creates a folder under local storage.
        /// </summary>
        Task CreateFolderAsync(string folderName);

        /// <summary>
        /// skipIfAlreadyExisting lets an existing folder be left as it is.
        /// </summary>
        Task CreateFolderAsync(string folderName, bool skipIfAlreadyExisting);

        Task DeleteFolderAsync(string folderPath);

        /// <summary>
        /// skipIfNotFound lets a missing folder be ignored.
        /// </summary>
        Task DeleteFolderAsync(string folderPath, bool skipIfNotFound);

        Task DeleteFoldersAsync (IEnumerable<string> foldersPaths);

        Task DeleteFoldersAsync(IEnumerable<string> foldersPaths, bool skipIfNotFound);

        /// <summary>
        /// Copies a file at sourcePath into a local folder under destinationName.
        /// </summary>
        Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName);

        /// <summary>
        /// deleteSource removes the original after copying, making this a move.
        /// </summary>
        Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource);

        /// <summary>
        /// replaceExisting controls whether an existing destination file is overwritten.
        /// </summary>
        Task CopyToLocalAsync(string sourcePath, string destinationFolder, string destinationName, bool deleteSource, bool replaceExisting);
        
        /// <summary>
        /// Checks a full path, whereas CheckFileExistingLocalAsync takes a folder and a name under
        /// local storage.
        /// </summary>
        Task<bool> CheckFileExistingAsync(string path);

        /// <summary>
        /// Controlla se il file esiste
        /// </summary>
        Task<bool> CheckFileExistingLocalAsync(string directoryName, string fileName);

        /// <summary>
        /// Controlla se la cartella esiste
        /// </summary>
        Task<bool> CheckFolderExistingAsync(string path);

        /// <summary>
        /// Controlla se la cartella esiste
        /// </summary>
        Task<bool> CheckFolderExistingLocalAsync(string directoryName);

        /// <summary>
        /// Ritorna lo stream del file
        /// </summary>
        Task<Stream> GetFileStreamAsync(string filePath);

        /// <summary>
        /// Ritorna lo stream del file
        /// </summary>
        Task<Stream> GetFileStreamAsync(string directoryName, string fileName);

        /// <summary>
        /// Ritorna la byte array del file
        /// </summary>
        Task<byte[]> GetFileByteArrayAsync(string filePath);

        /// <summary>
        /// Ritorna la byte array del file
        /// </summary>
        Task<byte[]> GetFileByteArrayAsync(string directoryName, string fileName);

        /// <summary>
        /// Elenca gli elementi di una directory locale
        /// </summary>
        Task<IEnumerable<string>> ListElementsAsync(string relativePathFromLocal);

        /// <summary>
        /// Elenca le folder di una directory locale
        /// </summary>
        Task<IEnumerable<string>> ListFoldersAsync(string relativePathFromLocal);

         /// <summary>
        /// Elenca i file di una directory locale
        /// </summary>
        Task<IEnumerable<string>> ListFilesAsync(string relativePathFromLocal);

        /// <summary>
        /// Rinomina un file locale
        /// </summary>
        Task RenameAsync(string directoryName, string fileName, string newFileName);

        /// <summary>
        /// Rinomina un file locale
        /// </summary>
        Task RenameAsync(string directoryName, string fileName, string newFileName, bool replaceExisting);
    }
}
