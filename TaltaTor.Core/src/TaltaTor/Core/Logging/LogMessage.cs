/*
 * Holds one log entry with its type, level, text, optional identifier and the local time it was
 * created; ToString prepends the identifier and timestamp only when an identifier is set.
 */
using System;

namespace TaltaTor.Core.Logging
{
  public class LogMessage
  {
    public LogLevel logLevel;
    public LogType logType;
    public string text;
    public Guid id;
    public DateTime dateTime;

    public LogMessage(LogType logType, LogLevel logLevel, string text)
      : this(logType, logLevel, text, Guid.Empty)
    {
    }
    public LogMessage(LogType logType, LogLevel logLevel, string text, Guid id)
    {
      this.logType = logType;
      this.logLevel = logLevel;
      this.text = text;
      this.id = id;
      this.dateTime = DateTime.Now;
    }
    public override string ToString()
    {
      // With Guid.Empty the result is just the text; otherwise it reads "[id time] text".
      return (this.id == Guid.Empty ? "" : "[" + this.id.ToString() + " " + this.dateTime.ToString() + "] ") + this.text;
    }
  }
}
