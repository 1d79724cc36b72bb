/*
 * Adapts a Datalogic BarcodeManager to the IBarcodeReader interface by wrapping each
 * BarcodeScannerHandler in a Java read listener. AddHandler creates one listener per distinct
 * handler and attaches it to the manager. RemoveHandler finds that listener again by its handler
 * and detaches it. Dispose detaches and disposes every listener before disposing the manager.
 * Start, Stop and Terminate do nothing, so reads reach whichever listeners are attached at the
 * time.
 */
using Com.Datalogic.Decode;
using TaltaTor.Core.Barcode;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValvaRex.Barcode
{
    public class DataLogicBarcodeReader : IBarcodeReader
    {
        /// <summary>
        /// Java-side listener object that carries one handler, so the same delegate can later be
        /// matched back to the registration made with the manager.
        /// </summary>
        private class DataLogicReadListener : Java.Lang.Object, IReadListener
        {
            private BarcodeScannerHandler _handler;
            public BarcodeScannerHandler Handler => _handler;

            public DataLogicReadListener(BarcodeScannerHandler handler)
            {
                _handler = handler;
            }

            /// <summary>
            /// Turns the decode result into event args, using the barcode type name or null when
            /// BarcodeID is null. Because this is async void, the manager's call returns at the
            /// first incomplete await and gets nothing back from the handler's task.
            /// </summary>
            public async void OnRead(IDecodeResult p0)
            {
                await _handler(this, new BarcodeScannerEventArgs(p0.Text, p0.BarcodeID?.Name()));
            }
        }

        private BarcodeManager _BarcodeManager;
        private List<DataLogicReadListener> _Handlers;
        public DataLogicBarcodeReader()
        {
            _BarcodeManager = new global::Com.Datalogic.Decode.BarcodeManager();
            _Handlers = new List<DataLogicReadListener>();
        }

        public void AddHandler(BarcodeScannerHandler h)
        {
            // Handlers are compared by delegate equality, so adding the same handler twice leaves
            // a single listener and a single delivery per read.
            if (!_Handlers.Select(l => l.Handler).Contains(h))
            {
                DataLogicReadListener listener = new DataLogicReadListener(h);
                _Handlers.Add(listener);
                _BarcodeManager.AddReadListener(listener);
            }
        }

        public void Dispose()
        {
            // Each listener is detached before it is disposed, and the list is cleared afterwards,
            // so no disposed listener stays registered or referenced.
            foreach (DataLogicReadListener listener in _Handlers)
            {
                _BarcodeManager.RemoveReadListener(listener);
                listener.Dispose();
            }
            _Handlers.Clear();
            _BarcodeManager.Dispose();
        }

        public void RemoveHandler(BarcodeScannerHandler h)
        {
            if (_Handlers.Select(l => l.Handler).Contains(h))
            {
                // Both lookups use the same predicate on the same list, so the listener detached
                // from the manager is the one removed from the list.
                _BarcodeManager.RemoveReadListener(_Handlers.First(l => l.Handler == h));
                _Handlers.Remove(_Handlers.First(l => l.Handler == h));
            }
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public void Terminate()
        {
        }
    }
}
