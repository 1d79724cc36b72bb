using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using TaltaTor.Core.Base;
using Xunit;

namespace ValvaRex.Tests.AppScreens
{
    /// <summary>
    /// A push received by the app's messaging service posts a notification; its tap asks, and
    /// opens the agenda of the push's day.
    /// </summary>
    [Collection("AppScreens")]
    public class PushTests
    {
        private readonly AppScreensHost _H;

        public PushTests(AppScreensHost host)
        {
            _H = host;
        }

        [Fact]
        public void AnAgendaPushTappedAsksAndOpensTheAgenda()
        {
            // The user's role at the center, which the menus read; synced just now, so they ask for no sync.
            _H.Exec("INSERT INTO TYPE_ROLES (UI_SYNC, ID_ROLE, CD_ROLE_CODE) VALUES (?, 1, 'OP')", Guid.NewGuid());
            _H.Exec("INSERT INTO TYPE_AGENDA_USAGE (UI_SYNC, ID_AGENDA_USAGE_TYPE, CD_AGENDA_USAGE_CODE) VALUES (?, 1, 'STD')", Guid.NewGuid());
            _H.Exec("INSERT INTO ADM02_USERS_ROLES_CENTERS (UI_SYNC, ID_US, ID_CENTER, ID_ROLE, ID_AGENDA_USAGE_TYPE, IS_ACTIVATED, IS_ENABLED) VALUES (?, 11, 3, 1, 1, 1, 1)", Guid.NewGuid());
            var user = App.Instance.AuthenticatedUser;
            user.CurrentUser = user.CurrentUser; // reads the user's centers again
            user.CurrentCenter = user.Centers.Single();
            App.Instance.DatabaseSettings.LastSyncLocalTime = DateTime.Now;
            var login = _H.Top;
            _H.OnMain(() => login.StartActivity(new Intent(login, typeof(ActivityDocuments))));
            _H.WaitFor(() => _H.Top is ActivityDocuments);
            var menu = _H.Top;
            string custom = $$"""{"a":"{\"notify_type\":\"AGENDA\",\"center_id\":3,\"date\":\"{{DateTime.Today:yyyy-MM-dd}}\",\"uiEvent\":\"{{Guid.NewGuid()}}\"}"}""";
            new FCMPushService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["alert"] = "New visit", ["title"] = "Agenda", ["custom"] = custom }));

            // The tap on the notification sends its pending intent.
            var posted = (IDictionary)typeof(NotificationManager).GetField("Posted", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Android.App.Application.Context.GetSystemService(Context.NotificationService));
            var notification = posted.Values.Cast<Notification>().Last();
            var tap = (PendingIntent)typeof(Notification).GetField("ContentIntent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(notification);
            _H.OnMain(tap.Send);
            _H.WaitFor(() => _H.Dialog is AlertDialog);
            var yes = ((AlertDialog)_H.Dialog).GetButton((int)DialogButtonType.Positive);
            _H.OnMain(() => yes.PerformClick());
            _H.WaitFor(() => _H.Top is ActivityAgenda a && !a.IsUiBlocked);

            var agenda = _H.Top;
            _H.OnMain(() => { agenda.Finish(); menu.Finish(); });
            _H.WaitFor(() => _H.Top == login && _H.Dialog == null);
        }
    }
}
