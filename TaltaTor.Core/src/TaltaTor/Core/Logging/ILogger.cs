/*
 * Writes log messages with an optional log type, level and Guid identifier, reports its
 * LoggerType, and frees resources through ReleaseResources.
 */
using System;

namespace TaltaTor.Core.Logging
{
    public interface ILogger
    {
        LoggerType LoggerType { get; }

        void Write(string message);

        void Write(string message, LogType logType);

        void Write(string message, LogType logType, LogLevel logLevel);

        void Write(LogMessage message);

        void Write(string message, Guid identifier);

        void Write(string message, LogType _logType, LogLevel logLevel, Guid identifier);

        void ReleaseResources();

    }
}
