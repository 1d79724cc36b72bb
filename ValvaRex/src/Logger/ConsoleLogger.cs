/*
 * Logger that writes each message's string form as one line to standard output.
 */
using TaltaTor.Core.Logging;
using System;


namespace ValvaRex.Logger
{
    public class ConsoleLogger : AbstractLogger
    {

        public override LoggerType LoggerType
        {
            get { return LoggerType.Console; }
        }

        public override void Write(LogMessage message)
        {
            Console.Out.WriteLine(message.ToString());
        }
    }
}
