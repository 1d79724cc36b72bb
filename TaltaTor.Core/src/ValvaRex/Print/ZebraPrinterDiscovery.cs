/*
 * Searches for Zebra printers one connection type after another and reports each printer found
 * through PrinterFound. The type currently being searched is held in _ConnectionType, and the
 * shared finished and error callbacks use it to decide which search starts next. USB always
 * throws, so each run falls through to Bluetooth and then to a network broadcast. A 15-second
 * timer ends the run with DiscoveryFinished if no printer has been reported by then; the first
 * printer found disarms it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using LinkOS.Plugin;
using LinkOS.Plugin.Abstractions;



namespace ValvaRex.Print
{
	public class ZebraPrinterDiscovery
	{
		// This class manages the discovery process on the three different possible types of connection
		// At the call of StartDiscovery() method, the class starts searching in the order: USB -> Bluetooth -> Network and 
		// throws an event PrinterFound() everytime a printer is found and a DiscoveryFinished() event when the discovery process has ended. 
		// At the call of the method FindPrinters() we check the conenction type set in the starting discovery method.

		private ConnectionType _ConnectionType;
		/// <summary>
		/// Passed unchanged to the Bluetooth discoverer. The parameterless constructor leaves it
		/// null.
		/// </summary>
		private object _AndroidContext;

		public event PrinterFoundHandler PrinterFound;
		public delegate void PrinterFoundHandler(IDiscoveredPrinter printer);

		public event DiscoveryFinishedHandler DiscoveryFinished;
		public delegate void DiscoveryFinishedHandler();

		public event DiscoveryErrorHandler DiscoveryError;
		public delegate void DiscoveryErrorHandler(string message);

		//This timer handles the 15sec timeout if no printers are found in the discovery process and no events are being thrown.
		readonly Timer _TimeoutTimer;

		/// <summary>
		/// Set when the timeout has ended the run, so that the end of the network search does not
		/// raise DiscoveryFinished a second time. StartDiscovery clears it.
		/// </summary>
		bool _TimedOut;

		/// <summary>
		/// Replaced by a new list on every StartDiscovery, so callers that kept the old reference
		/// do not see printers from later runs.
		/// </summary>
		List<IDiscoveredPrinter> _PrintersList;

		public List<IDiscoveredPrinter> PrintersList
		{
			get
			{
				return _PrintersList;
			}
		}

		/// <summary>
		/// Timer(callback) starts with an infinite due time, so the timeout is disarmed until
		/// StartDiscovery calls Change.
		/// </summary>
		public ZebraPrinterDiscovery()
		{
			_PrintersList = new List<IDiscoveredPrinter>();

			_TimeoutTimer = new Timer(TimerTimeoutCallback);
		}

		public ZebraPrinterDiscovery(object androidContext)
		{
			_PrintersList = new List<IDiscoveredPrinter>();

			_AndroidContext = androidContext;
			_TimeoutTimer = new Timer(TimerTimeoutCallback);
		}

		public void CancelDiscovery()
		{
			throw new NotImplementedException();
		}

		private void FindBluetoothPrinters(IDiscoveryHandler handler)
		{

			BluetoothDiscoverer.Current.FindPrinters(_AndroidContext, handler);

		}

		private void FindUSBPrinters(IDiscoveryHandler handler)

		{
			// USB discovery is not supported.
			throw new NotImplementedException();

		}

		public void RequestUSBPermission(IDiscoveredPrinterUsb printer)
		{
			throw new NotImplementedException();
		}

		public void StartDiscovery()
		{
			// Timer period is also 15000 ms, but the callback disarms the timer on its first
			// firing, so it fires at most once per arming.
			_PrintersList = new List<IDiscoveredPrinter>();
			_TimedOut = false;

			//we check if one of the three following methods throws DiscoveryFinished() event to continue searching in other connection types.
			_TimeoutTimer.Change(15000, 15000);

			StartUSBDiscovery();

		}

		public void StartUSBDiscovery()
		{
			try
			{
				var discEventHandler = DiscoveryHandlerFactory.Current.GetInstance();

				// Removing before adding keeps each handler subscribed only once, even if the
				// factory hands back an instance that already carries these subscriptions from an
				// earlier search.
				discEventHandler.OnDiscoveryError -= OnDiscoveryError;
				discEventHandler.OnDiscoveryFinished -= OnDiscoveryFinished;
				discEventHandler.OnFoundPrinter -= OnFoundPrinter;

				discEventHandler.OnDiscoveryError += OnDiscoveryError;
				discEventHandler.OnDiscoveryFinished += OnDiscoveryFinished;
				discEventHandler.OnFoundPrinter += OnFoundPrinter;

				// Set before the search starts because the finished and error callbacks read it to
				// choose the next step, and they may fire before FindUSBPrinters returns.
				_ConnectionType = ConnectionType.USB;

				FindUSBPrinters(discEventHandler);

			}

			//we capture USB discovery exception because it is not supported.
			// In that case we continue to search all blueetooth printers.

			catch (NotImplementedException)
			{
				// FindUSBPrinters always throws NotImplementedException, so every discovery
				// actually begins with Bluetooth.
				StartBluetoothDiscovery();
			}
		}

		public void StartBluetoothDiscovery()
		{
			var discEventHandler = DiscoveryHandlerFactory.Current.GetInstance();

			discEventHandler.OnDiscoveryError -= OnDiscoveryError;
			discEventHandler.OnDiscoveryError += OnDiscoveryError;

			discEventHandler.OnDiscoveryFinished -= OnDiscoveryFinished;
			discEventHandler.OnDiscoveryFinished += OnDiscoveryFinished;

			discEventHandler.OnFoundPrinter -= OnFoundPrinter;
			discEventHandler.OnFoundPrinter += OnFoundPrinter;

			_ConnectionType = ConnectionType.Bluetooth;
			FindBluetoothPrinters(discEventHandler);

		}

		public void StartNetworkDiscovery()
		{
			try
			{
				var discEventHandler = DiscoveryHandlerFactory.Current.GetInstance();

				discEventHandler.OnDiscoveryError -= OnDiscoveryError;
				discEventHandler.OnDiscoveryFinished -= OnDiscoveryFinished;
				discEventHandler.OnFoundPrinter -= OnFoundPrinter;

				discEventHandler.OnDiscoveryError += OnDiscoveryError;
				discEventHandler.OnDiscoveryFinished += OnDiscoveryFinished;
				discEventHandler.OnFoundPrinter += OnFoundPrinter;

				_ConnectionType = ConnectionType.Network;
				// Broadcasts on the local network with a 3000 ms wait. Any exception here is
				// reported through DiscoveryError, and the timeout timer is left as it was.
				NetworkDiscoverer.Current.LocalBroadcast(discEventHandler, 3000);
			}
			catch (Exception ex)
			{
				if (DiscoveryError != null)
				{
					DiscoveryError(ex.Message);
				}
			}

		}

		void OnFoundPrinter(object sender, IDiscoveredPrinter discoveredPrinter)
		{
			//cancel the timeout timer by the call of OnFoundPrinter() event. If the timer prints an exception its because no printers were found by the plugin and the timer exception
			// was called, so now it should not print any exceptions.
			_TimeoutTimer.Change(-1, -1);

			// Also cancels the timeout, so once any printer is found, the finished event can come
			// only from the end of the network search.
			_PrintersList.Add(discoveredPrinter);

			if (PrinterFound != null)
			{
				PrinterFound(discoveredPrinter);
			}
		}

		/// <summary>
		/// USB moves on to Bluetooth and Bluetooth moves on to network. Only the end of the network
		/// search disarms the timer and raises DiscoveryFinished, unless the timeout already raised it.
		/// </summary>
		void OnDiscoveryFinished(object sender)
		{
			//If one discovery finishes we start the next search to collect all possible printers:
			if (_ConnectionType == ConnectionType.USB)
			{
				StartBluetoothDiscovery();
			}
			else if (_ConnectionType == ConnectionType.Bluetooth)
			{
				StartNetworkDiscovery();
			}
			else
			{

				//We stop the timeout timer if the printers discovery has finished.
				_TimeoutTimer.Change(-1, -1);

				//If network is the last search type then we send final event that the discovery has finished.
				if (DiscoveryFinished != null && !_TimedOut)
				{
					DiscoveryFinished();
				}
			}
		}

		/// <summary>
		/// Errors advance the chain just as completion does. A network error raises DiscoveryError
		/// instead of DiscoveryFinished and leaves the timeout timer as it was.
		/// </summary>
		void OnDiscoveryError(object sender, string message)
		{
			// same idea as DiscoveryFinished() but now if the printers discovery has encountered an error we continue the discovery of the other connection types
			// printers and start a different discovery for every error type.
			if (_ConnectionType == ConnectionType.USB)
			{
				StartBluetoothDiscovery();

			}
			else if (_ConnectionType == ConnectionType.Bluetooth)
			{

				StartNetworkDiscovery();


			}
			else
			{
				if (DiscoveryError != null)
				{
					DiscoveryError(message);
				}
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread when 15 s pass with no printer found. It disarms the timer
		/// and raises DiscoveryFinished even if the network search is still running; that search's
		/// end then raises none.
		/// </summary>
		private void TimerTimeoutCallback(object state)
		{ // if the timer reaches here it means no printers were found in the discovery process
	
			// we stop the timer and send the DiscoveryFinished() event.
			_TimeoutTimer.Change(-1, -1);
			_TimedOut = true;

			if (DiscoveryFinished != null)
			{
				_TimeoutTimer.Change(-1, -1);

				DiscoveryFinished();
			}
		}
	}
}
