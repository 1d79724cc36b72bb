/*
 * Defines logging enums with explicit values: verbosity levels from Silent 0 to Verbose 3, logger
 * targets, and message categories.
 */
namespace TaltaTor.Core.Logging
{
    public enum LogLevel
    {
        Silent = 0,
        Normal = 1,
        Info = 2,
        Verbose = 3
    }

    public enum LoggerType
    {
        File = 0,
        DB = 1,
        Console = 2,
        Null = 3,
        DatabaseAndFile = 4
    }

    public enum LogType
    {
        Default = 0,
        Connection = 1,
        Sync = 2
    }
}
