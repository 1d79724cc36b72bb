// Small working replacement for PCLStorage (portable file system access), which no registry
// serves for .NET 10: the members the parts call, over System.IO. Written from their calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace PCLStorage
{
    /// <summary>
    /// Unlike PCLStorage's enum, this one has no GenerateUniqueName, so a clash in CreateFileAsync
    /// or CreateFolderAsync can only fail, replace or open, never pick a numbered new name.
    /// </summary>
    public enum CreationCollisionOption
    {
        FailIfExists,
        ReplaceExisting,
        OpenIfExists
    }

    /// <summary>
    /// Unlike PCLStorage's enum, this one has no GenerateUniqueName, so a clash in RenameAsync or
    /// MoveAsync can only fail or replace.
    /// </summary>
    public enum NameCollisionOption
    {
        FailIfExists,
        ReplaceExisting
    }

    public enum ExistenceCheckResult
    {
        NotFound,
        FileExists,
        FolderExists
    }

    public enum FileAccess
    {
        Read,
        ReadAndWrite
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }

        /// <summary>
        /// The file at path, or null when there is none.
        /// </summary>
        Task<IFile> GetFileFromPathAsync(string path);

        /// <summary>
        /// The folder at path, or null when there is none.
        /// </summary>
        Task<IFolder> GetFolderFromPathAsync(string path);
    }

    public interface IFolder
    {
        string Name { get; }
        string Path { get; }
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);
        Task<IFile> GetFileAsync(string name);
        Task<IList<IFile>> GetFilesAsync();
        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option);
        Task<IFolder> GetFolderAsync(string name);
        Task<IList<IFolder>> GetFoldersAsync();
        Task<ExistenceCheckResult> CheckExistsAsync(string name);
        Task DeleteAsync();
    }

    public interface IFile
    {
        string Name { get; }
        string Path { get; }
        Task<Stream> OpenAsync(FileAccess fileAccess);
        Task DeleteAsync();
        Task RenameAsync(string newName, NameCollisionOption collisionOption);
        Task MoveAsync(string newPath, NameCollisionOption collisionOption);
    }

    /// <summary>
    /// The device's file system; LocalStorage is the application's data folder
    /// (LocalApplicationData), created on first use.
    /// </summary>
    public static class FileSystem
    {
        private static readonly Lazy<IFileSystem> _current = new Lazy<IFileSystem>(() => new LocalFileSystem());

        public static IFileSystem Current
        {
            get { return _current.Value; }
        }
    }

    internal class LocalFileSystem : IFileSystem
    {
        public IFolder LocalStorage
        {
            get
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                if (string.IsNullOrEmpty(path))
                    path = AppContext.BaseDirectory;
                Directory.CreateDirectory(path);
                return new LocalFolder(path);
            }
        }

        public Task<IFile> GetFileFromPathAsync(string path)
        {
            return Task.FromResult<IFile>(System.IO.File.Exists(path) ? new LocalFile(path) : null);
        }

        public Task<IFolder> GetFolderFromPathAsync(string path)
        {
            return Task.FromResult<IFolder>(Directory.Exists(path) ? new LocalFolder(path) : null);
        }
    }

    internal class LocalFolder : IFolder
    {
        public LocalFolder(string path)
        {
            Path = path;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar)); }
        }

        public string Path { get; private set; }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            EnsureExists();
            string path = System.IO.Path.Combine(Path, desiredName);
            if (System.IO.File.Exists(path))
            {
                if (option == CreationCollisionOption.FailIfExists)
                    throw new IOException("File already exists: " + path);
                if (option == CreationCollisionOption.OpenIfExists)
                    return Task.FromResult<IFile>(new LocalFile(path));
            }
            using (System.IO.File.Create(path))
            {
            }
            return Task.FromResult<IFile>(new LocalFile(path));
        }

        public Task<IFile> GetFileAsync(string name)
        {
            EnsureExists();
            string path = System.IO.Path.Combine(Path, name);
            if (!System.IO.File.Exists(path))
                throw new Exceptions.FileNotFoundException("File does not exist: " + path);
            return Task.FromResult<IFile>(new LocalFile(path));
        }

        public Task<IList<IFile>> GetFilesAsync()
        {
            EnsureExists();
            return Task.FromResult<IList<IFile>>(Directory.GetFiles(Path).Select(f => (IFile)new LocalFile(f)).ToList());
        }

        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option)
        {
            EnsureExists();
            string path = System.IO.Path.Combine(Path, desiredName);
            if (Directory.Exists(path))
            {
                if (option == CreationCollisionOption.FailIfExists)
                    throw new IOException("Directory already exists: " + path);
                if (option == CreationCollisionOption.ReplaceExisting)
                    Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
            return Task.FromResult<IFolder>(new LocalFolder(path));
        }

        public Task<IFolder> GetFolderAsync(string name)
        {
            EnsureExists();
            string path = System.IO.Path.Combine(Path, name);
            if (!Directory.Exists(path))
                throw new Exceptions.DirectoryNotFoundException("Directory does not exist: " + path);
            return Task.FromResult<IFolder>(new LocalFolder(path));
        }

        public Task<IList<IFolder>> GetFoldersAsync()
        {
            EnsureExists();
            return Task.FromResult<IList<IFolder>>(Directory.GetDirectories(Path).Select(d => (IFolder)new LocalFolder(d)).ToList());
        }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name)
        {
            string path = System.IO.Path.Combine(Path, name);
            if (System.IO.File.Exists(path))
                return Task.FromResult(ExistenceCheckResult.FileExists);
            if (Directory.Exists(path))
                return Task.FromResult(ExistenceCheckResult.FolderExists);
            return Task.FromResult(ExistenceCheckResult.NotFound);
        }

        /// <summary>
        /// Deletes any folder, the LocalStorage root too, whereas PCLStorage refuses to delete its
        /// root storage folder and throws an IOException.
        /// </summary>
        public Task DeleteAsync()
        {
            EnsureExists();
            Directory.Delete(Path, true);
            return Task.CompletedTask;
        }

        private void EnsureExists()
        {
            if (!Directory.Exists(Path))
                throw new Exceptions.DirectoryNotFoundException("Directory does not exist: " + Path);
        }
    }

    internal class LocalFile : IFile
    {
        public LocalFile(string path)
        {
            Path = path;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(Path); }
        }

        public string Path { get; private set; }

        public Task<Stream> OpenAsync(FileAccess fileAccess)
        {
            EnsureExists();
            Stream s = fileAccess == FileAccess.Read
                ? new FileStream(Path, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read)
                : new FileStream(Path, FileMode.Open, System.IO.FileAccess.ReadWrite, FileShare.None);
            return Task.FromResult(s);
        }

        public Task DeleteAsync()
        {
            EnsureExists();
            System.IO.File.Delete(Path);
            return Task.CompletedTask;
        }

        public Task RenameAsync(string newName, NameCollisionOption collisionOption)
        {
            return MoveAsync(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), newName), collisionOption);
        }

        public Task MoveAsync(string newPath, NameCollisionOption collisionOption)
        {
            EnsureExists();
            System.IO.File.Move(Path, newPath, collisionOption == NameCollisionOption.ReplaceExisting);
            Path = newPath;
            return Task.CompletedTask;
        }

        private void EnsureExists()
        {
            if (!System.IO.File.Exists(Path))
                throw new Exceptions.FileNotFoundException("File does not exist: " + Path);
        }
    }
}

namespace PCLStorage.Exceptions
{
    public class FileNotFoundException : System.IO.FileNotFoundException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }

    public class DirectoryNotFoundException : System.IO.DirectoryNotFoundException
    {
        public DirectoryNotFoundException(string message) : base(message)
        {
        }
    }
}
