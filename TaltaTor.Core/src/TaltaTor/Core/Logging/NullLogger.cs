using System;

namespace TaltaTor.Core.Logging
{
  /// <summary>
  /// Not implementing a singleton, because it doesn't hold any resources that can be shared between instances
  /// </summary>
  public class NullLogger : ILogger
  {

    #region ILogger implementation

    public LoggerType LoggerType
    {
      get { return LoggerType.Null; }
    }

    public void Write(LogMessage message)
    {
    }

    public void Write(string message)
    {
    }
    public void Write(string message, Guid identifier)
    {
    }
    public void Write(string message, LogType logType)
    {
    }
    public void Write(string message, LogType logType, LogLevel logLevel)
    {
    }
    public void Write(string message, LogType _logType, LogLevel logLevel, Guid identifier)
    {
    }

    public void ReleaseResources()
    {
    }

    #endregion ILogger implementation
  }
}
