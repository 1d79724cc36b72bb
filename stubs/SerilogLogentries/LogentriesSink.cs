// Plain stand-in for Serilog.Sinks.Logentries, which no registry serves for .NET 10 and whose
// log server can't be reached here. WriteTo.Logentries(...) keeps the app's call: each event is
// rendered with the output template and written to the trace listeners instead of being sent.
using System;
using System.Diagnostics;
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Display;

namespace Serilog
{
    public static class LoggerConfigurationLogentriesExtensions
    {
        public const string DefaultOutputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level}] {Message}{NewLine}{Exception}";

        public static LoggerConfiguration Logentries(this LoggerSinkConfiguration loggerConfiguration, string token,
            bool useSsl = true, int batchPostingLimit = 50, TimeSpan? period = null,
            LogEventLevel restrictedToMinimumLevel = LevelAlias.Minimum, string outputTemplate = DefaultOutputTemplate,
            IFormatProvider formatProvider = null)
        {
            if (loggerConfiguration == null)
                throw new ArgumentNullException(nameof(loggerConfiguration));
            return loggerConfiguration.Sink(new Sinks.Logentries.LogentriesSink(token, outputTemplate ?? DefaultOutputTemplate, formatProvider), restrictedToMinimumLevel);
        }
    }
}

namespace Serilog.Sinks.Logentries
{
    public class LogentriesSink : ILogEventSink
    {
        private readonly MessageTemplateTextFormatter _Formatter;

        public LogentriesSink(string token, string outputTemplate, IFormatProvider formatProvider)
        {
            Token = token;
            _Formatter = new MessageTemplateTextFormatter(outputTemplate, formatProvider);
        }

        public string Token { get; private set; }

        public void Emit(LogEvent logEvent)
        {
            using (StringWriter w = new StringWriter())
            {
                _Formatter.Format(logEvent, w);
                Trace.Write(w.ToString());
            }
        }
    }
}
