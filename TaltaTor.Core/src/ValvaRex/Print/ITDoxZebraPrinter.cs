/*
 * Checks the printer language of a LinkOS connection, prints ZPL code, reads printer status and
 * signals completion through the parameterless PrintFinished event.
 */
using LinkOS.Plugin.Abstractions;

namespace ValvaRex.Print
{

    public enum ConnectionType
    {
        Bluetooth,
        USB,
        Network
    }

    public delegate void PrintFinishedHandler();

    public interface ITDoxZebraPrinter
    {
        bool CheckPrinterLanguage(IConnection connection);

        void PrintZpl(string ZplCode);

        IPrinterStatus GetPrinterStatus();

        event PrintFinishedHandler PrintFinished;
    }
}
