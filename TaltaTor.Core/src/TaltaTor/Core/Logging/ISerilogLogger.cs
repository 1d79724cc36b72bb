/*
 * Logs a message template at four severities: Advanced, Information, Warning and Error.
 */
namespace TaltaTor.Core.Logging
{
    public interface ISerilogLogger
    {
        void Advanced(string messageTemplate);

        void Information(string messageTemplate);

        void Warning(string messageTemplate);

        void Error(string messageTemplate);
    }
}
