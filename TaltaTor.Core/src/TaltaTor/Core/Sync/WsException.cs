using System;
using System.Web.Services.Protocols;

namespace TaltaTor.Core.Sync
{
	/// <summary>
	/// Class that represents a web service exception
	/// </summary>
	public class WsException : Exception {

		/// <summary>
		/// Creates a new web service exception
		/// </summary>
		public WsException() : base() {
		}

		/// <summary>
		/// Creates a new web service exception
		/// </summary>
		/// <param name="message">message of the exception</param>
		public WsException(string message) : base(message) {
		}

		/// <summary>
		/// Creates a new web service exception
		/// </summary>
		/// <param name="ex">soap expception</param>
		public WsException(SoapException ex) : base(Convert.ToString(ex.Detail != null && !string.IsNullOrEmpty(ex.Detail.InnerText) ? ex.Detail.InnerText : ex.Message), ex) {
		}

		/// <summary>
		/// Creates a new web service exception
		/// </summary>
		/// <param name="ex">web excption</param>
		public WsException(System.Net.WebException ex) : base(ex.Message, ex) {
		}
	}
}
