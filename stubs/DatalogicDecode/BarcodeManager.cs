// Plain stand-in for the Datalogic decode SDK (Com.Datalogic.Decode), which no registry serves
// for .NET 10. The manager keeps its read listeners; the device's reader is the person at the
// terminal: each code of the terminal's scan command goes to the listeners as a read.
// Only the members the app calls.
using System.Collections.Generic;
using Android.Host;
using Android.Runtime;

namespace Com.Datalogic.Decode
{
    /// <summary>
    /// A symbology; Name() gives its constant name, as for a Java enum.
    /// </summary>
    public sealed class BarcodeID : Java.Lang.Object
    {
        private readonly string _Name;

        public BarcodeID(string name)
        {
            _Name = name;
        }

        public string Name()
        {
            return _Name;
        }

        public override string ToString()
        {
            return _Name;
        }
    }

    public interface IDecodeResult : IJavaObject
    {
        string Text { get; }
        BarcodeID BarcodeID { get; }
    }

    public interface IReadListener : IJavaObject
    {
        void OnRead(IDecodeResult p0);
    }

    public class BarcodeManager : Java.Lang.Object
    {
        public const int Success = 0;
        public const int Error = -1;

        private readonly List<IReadListener> _Listeners = new List<IReadListener>();

        private class DecodeResult : Java.Lang.Object, IDecodeResult
        {
            public string Text { get; set; }
            public BarcodeID BarcodeID { get; } = new BarcodeID("CODE128");
        }

        public BarcodeManager()
        {
            Terminal.Take("scan", code =>
            {
                if (code == "")
                    return "give the code: scan CODE";
                foreach (IReadListener listener in _Listeners.ToArray())
                    listener.OnRead(new DecodeResult { Text = code });
                return null;
            });
        }

        public int AddReadListener(IReadListener listener)
        {
            if (listener == null || _Listeners.Contains(listener))
                return Error;
            _Listeners.Add(listener);
            return Success;
        }

        public int RemoveReadListener(IReadListener listener)
        {
            return _Listeners.Remove(listener) ? Success : Error;
        }
    }
}
