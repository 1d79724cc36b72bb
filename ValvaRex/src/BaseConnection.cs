using Android.App;
using Android.Content;
using Android.Views;
using System;
using ValvaRex.Base;
using ValvaRex.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Connection;

using Android.OS;
using Newtonsoft.Json.Linq;
using Java.Net;

namespace ValvaRex
{
	/// <summary>
	/// Connessione HTTPS
	/// </summary>
	public class BaseConnection : IConnection
	{
		/// <summary>
		/// Nome della connessione
		/// </summary>
		public string Name
		{
			get
			{
				return "Network";

			}
		}

		/// <summary>
		/// Controlla lo stato della connessione
		/// </summary>
		public bool IsConnected
		{
			get
			{
				try
				{
					URL url;
					HttpURLConnection urlc;
					url = new URL(MPApp.Instance.Config.ServerIpPub);
					urlc = (HttpURLConnection)url.OpenConnection();
					urlc.Connect();
					urlc.Disconnect();
					
					return true;
				}
				catch (Exception)
				{

				}
				return false;
			}
		}

		/// <summary>
		/// Collega
		/// </summary>
		public void Connect()
		{
			if (IsConnected == false)
			{
				throw new ConnectionException("^Cable connection not available");
			}
		}

		/// <summary>
		/// Disconnette
		/// </summary>
		public void Disconnect()
		{
		}

		/// <summary>
		/// Modalita di utilizzo
		/// </summary>
		public bool IsPrivate
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Utilizza una linea dati
		/// </summary>
		public bool UsesGprs
		{
			get
			{
				return false;
			}
		}
	}
}
