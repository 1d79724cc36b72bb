/*
 * Base logger that reduces every string overload to one filtered write. The shorter overloads fill
 * in LogType.Default, LogLevel.Normal and Guid.Empty. The four-argument Write compares the level
 * with the threshold configured for that log type, then hands a new LogMessage to the
 * Write(LogMessage) that subclasses supply. Any exception raised during this is caught and not
 * passed on to the caller.
 */
using System;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Logging
{
  public abstract class AbstractLogger : ILogger
  {

    public abstract LoggerType LoggerType { get; }

    public abstract void Write(LogMessage message);

    public void Write(string message)
    {
      this.Write(message, LogType.Default);
    }
    public void Write(string message, LogType logType)
    {
      this.Write(message, logType, LogLevel.Normal);
    }
    public void Write(string message, LogType logType, LogLevel logLevel)
    {
      this.Write(message, logType, logLevel, Guid.Empty);
    }
    public void Write(string message, Guid identifier)
    {
      this.Write(message, LogType.Default, LogLevel.Normal, identifier);
    }
    public void Write(string message, LogType _logType, LogLevel logLevel, Guid identifier)
    {
      try
      {
        bool allowed = false;

        // Log types other than these three leave allowed false, so their messages are dropped.
        switch (_logType)
        {
          case LogType.Default:
            // A message passes when its level's numeric value is at or below the threshold; with
            // PdaLogLevel 2, a level whose value is 3 is not written.
            allowed = App.Instance.Config.PdaLogLevel >= Convert.ToInt32(logLevel);
            break;
          case LogType.Connection:
            allowed = App.Instance.Config.ConnLogLevel >= Convert.ToInt32(logLevel);
            break;
          case LogType.Sync:
            allowed = App.Instance.Config.SyncLogLevel >= Convert.ToInt32(logLevel);
            break;
        }

        if (allowed)
        {

          this.Write(new LogMessage(_logType, logLevel, message, identifier));
        }
      }
      catch(Exception e) { }
    }

    public virtual void ReleaseResources()
    {

    }
  }
}
