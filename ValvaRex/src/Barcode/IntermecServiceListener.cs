/*
 * Forwards the AIDC service's connect and disconnect callbacks to actions given at construction; a
 * null action makes the matching callback do nothing.
 */
using Intermec.Aidc;

using Android.Runtime;

namespace ValvaRex.Barcode
{
	public class IntermecServiceListener : Java.Lang.Object, AidcManager.IServiceListener
	{
        private System.Action _OnConnect;
        private System.Action _OnDisconnect;
		public IntermecServiceListener(System.Action onConnect, System.Action onDisconnect)
		{
            _OnConnect = onConnect;
            _OnDisconnect = onDisconnect;
		}

		public void OnConnect()
		{
            if (_OnConnect != null)
            {
                _OnConnect();
            }
		}

		public void OnDisconnect()
		{
            if (_OnDisconnect != null)
            {
                _OnDisconnect();
            }
		}
	}
}
