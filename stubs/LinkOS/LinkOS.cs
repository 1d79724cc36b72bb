// Plain stand-in for the Zebra LinkOS printer SDK (Bluetooth/network/USB printer discovery and
// printer connections), which no registry serves and which needs printer hardware. Bluetooth
// discovery finds one ZPL printer, the network none; the printer answers a query of its
// languages with "zpl", is ready, and shows at the terminal what it is sent, which it also keeps
// in printer.txt in the app's files folder. Only the members the parts call.
using System;
using System.IO;
using System.Text;
using Android.Host;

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

        internal void Found(IDiscoveredPrinter printer)
        {
            OnFoundPrinter?.Invoke(this, printer);
        }
    }

    internal class BluetoothPrinter : IDiscoveredPrinter, IConnection
    {
        public string Address => "AC:3F:A4:00:00:01";
        public IConnection Connection => this;
        public bool IsConnected { get; private set; }

        public void Open()
        {
            IsConnected = true;
        }

        public void Close()
        {
            IsConnected = false;
        }

        public void Write(byte[] data)
        {
            string text = Encoding.UTF8.GetString(data);
            Terminal.Show("printer " + Address + " got:\n" + text);
            File.AppendAllText(Path.Combine(Android.App.Application.Context.FilesDir.Path, "printer.txt"), text + "\n");
        }

        public byte[] SendAndWaitForResponse(byte[] dataToSend, int initialResponseTimeout, int responseCompletionTimeout, string terminator)
        {
            return Encoding.UTF8.GetBytes("\"zpl\"");
        }
    }

    public class BluetoothDiscoverer
    {
        public static BluetoothDiscoverer Current { get; } = new BluetoothDiscoverer();

        /// <summary>
        /// The search finds the one printer paired with the device, then ends.
        /// </summary>
        public void FindPrinters(object context, IDiscoveryHandler handler)
        {
            (handler as DiscoveryHandler)?.Found(new BluetoothPrinter());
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
