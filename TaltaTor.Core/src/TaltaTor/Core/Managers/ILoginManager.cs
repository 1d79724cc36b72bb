/*
 * Logs in synchronously or asynchronously and reports status changes through two events. One event
 * is typed as Action and the other uses the LoginStatusEventHandler delegate declared below.
 */
using System;
using System.Threading.Tasks;

namespace TaltaTor.Core.Managers
{
	public interface ILoginManager
	{
		Task LoginAsync(string username, string password, bool isAutomaticLogin);

		void Login(string username, string password, bool isAutomaticLogin);

        event Action<object, LoginStatusEventArgs> LoginStatusChangedAsync;

        event LoginStatusEventHandler LoginStatusChanged;
    }

    public delegate void LoginStatusEventHandler (object sender, LoginStatusEventArgs e);
}
