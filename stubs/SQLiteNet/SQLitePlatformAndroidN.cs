// Thin adapter: stands in for SQLite.Net-PCL's Android platform (SQLite.Net.Platform.XamarinAndroid)
// and its open flags (SQLite.Net.Interop), which no registry serves for .NET 10. sqlite-net-pcl
// needs no platform object, so the platform is a marker and the flags are handed on as they are.
using System;

namespace SQLite.Net.Interop
{
    public interface ISQLitePlatform
    {
    }

    /// <summary>
    /// SQLite's own open flags, with the same values as sqlite-net-pcl's.
    /// </summary>
    [Flags]
    public enum SQLiteOpenFlags
    {
        ReadOnly = 1,
        ReadWrite = 2,
        Create = 4,
        NoMutex = 0x8000,
        FullMutex = 0x10000,
        SharedCache = 0x20000,
        PrivateCache = 0x40000
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroidN : SQLite.Net.Interop.ISQLitePlatform
    {
    }
}

namespace SQLite.Net
{
    public partial class SQLiteConnection
    {
        public SQLiteConnection(Interop.ISQLitePlatform platform, string databasePath, Interop.SQLiteOpenFlags openFlags)
            : base(databasePath, (SQLite.SQLiteOpenFlags)(int)openFlags, false)
        {
        }
    }
}
