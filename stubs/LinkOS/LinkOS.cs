// Plain stand-in for the Zebra LinkOS printer SDK (Bluetooth/network/USB printer discovery and
// printer connections), which no registry serves and which needs printer hardware. Discovery
// here finds no printer and reports that it has finished; a printer obtained from a connection
// reports itself ready. Only the members the parts call.
using System;

namespace LinkOS.Plugin.Abstractions
{
    public interface IConnection
    {
        bool IsConnected { get; }
        void Open();
        void Close();
        void Write(byte[] data);
        byte[] SendAndWaitForResponse(byte[] dataToSend, int initialResponseTimeout, int responseCompletionTimeout, string terminator);
    }

    public interface IDiscoveredPrinter
    {
        string Address { get; }
        IConnection Connection { get; }
    }

    public interface IDiscoveredPrinterUsb : IDiscoveredPrinter
    {
    }

    public interface IPrinterStatus
    {
        bool IsReadyToPrint { get; }
        bool IsHeadCold { get; }
        bool IsHeadOpen { get; }
        bool IsHeadTooHot { get; }
        bool IsPaperOut { get; }
        bool IsPartialFormatInProgress { get; }
        bool IsPaused { get; }
        bool IsReceiveBufferFull { get; }
        bool IsRibbonOut { get; }
        int NumberOfFormatsInReceiveBuffer { get; }
    }

    public interface IZebraPrinter
    {
        IPrinterStatus CurrentStatus { get; }
    }

    public delegate void DiscoveryErrorHandler(object sender, string message);
    public delegate void DiscoveryFinishedHandler(object sender);
    public delegate void FoundPrinterHandler(object sender, IDiscoveredPrinter printer);

    public interface IDiscoveryHandler
    {
        event DiscoveryErrorHandler OnDiscoveryError;
        event DiscoveryFinishedHandler OnDiscoveryFinished;
        event FoundPrinterHandler OnFoundPrinter;
    }
}

namespace LinkOS.Plugin
{
    using LinkOS.Plugin.Abstractions;

    public class DiscoveryHandlerFactory
    {
        public static DiscoveryHandlerFactory Current { get; } = new DiscoveryHandlerFactory();

        public IDiscoveryHandler GetInstance()
        {
            return new DiscoveryHandler();
        }
    }

    /// <summary>
    /// Relays a discoverer's outcome to the handler's subscribers.
    /// </summary>
    internal class DiscoveryHandler : IDiscoveryHandler
    {
        public event DiscoveryErrorHandler OnDiscoveryError;
        public event DiscoveryFinishedHandler OnDiscoveryFinished;
        public event FoundPrinterHandler OnFoundPrinter;

        internal void Finished()
        {
            OnDiscoveryFinished?.Invoke(this);
        }
    }

    public class BluetoothDiscoverer
    {
        public static BluetoothDiscoverer Current { get; } = new BluetoothDiscoverer();

        /// <summary>
        /// There is no Bluetooth radio here: the search ends at once with no printer.
        /// </summary>
        public void FindPrinters(object context, IDiscoveryHandler handler)
        {
            (handler as DiscoveryHandler)?.Finished();
        }
    }

    public class NetworkDiscoverer
    {
        public static NetworkDiscoverer Current { get; } = new NetworkDiscoverer();

        /// <summary>
        /// No printer answers here: the search ends at once with no printer.
        /// </summary>
        public void LocalBroadcast(IDiscoveryHandler handler, int waitForResponsesTimeout)
        {
            (handler as DiscoveryHandler)?.Finished();
        }
    }

    public class ZebraPrinterFactory
    {
        public static ZebraPrinterFactory Current { get; } = new ZebraPrinterFactory();

        public IZebraPrinter GetInstance(IConnection connection)
        {
            if (connection == null)
                throw new ArgumentNullException(nameof(connection));
            return new ReadyPrinter();
        }

        private class ReadyPrinter : IZebraPrinter, IPrinterStatus
        {
            public IPrinterStatus CurrentStatus => this;
            public bool IsReadyToPrint => true;
            public bool IsHeadCold => false;
            public bool IsHeadOpen => false;
            public bool IsHeadTooHot => false;
            public bool IsPaperOut => false;
            public bool IsPartialFormatInProgress => false;
            public bool IsPaused => false;
            public bool IsReceiveBufferFull => false;
            public bool IsRibbonOut => false;
            public int NumberOfFormatsInReceiveBuffer => 0;
        }
    }
}
