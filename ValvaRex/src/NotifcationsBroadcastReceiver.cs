/*
 * Receives the app's private "FORWARD" broadcasts and routes notification payloads according to
 * the state the app is in. If the app has no instance, it starts the package launch intent. If the
 * main activity is the login form, it reopens LoginForm. If the main activity is in the
 * background, it reopens that activity type. In those three cases the notification data is
 * attached to the intent. When the app is in the foreground, HandleNotification unpacks the
 * payload and shows a dialog chosen by its notify_type.
 */
using System;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.OS;
using Org.Json;
using ValvaRex.Base;
using ValvaRex.Utils;
using TaltaTor.Core.Data;

namespace ValvaRex
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new[] { "com.ValvaRex.ValvaRex.FORWARD" })]
    public class NotifcationsBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.ComesFromNotify())
            {
                
                Bundle extras = intent.ToBundle(new[] { "title", "message", "notify_type", "additional_info" });
                // Broadcasts without a non-empty "additional_info" extra are ignored, because the
                // payload lives there.
                if (extras != null &&
                    extras.ContainsKey("additional_info") &&
                    !string.IsNullOrEmpty(extras.GetString("additional_info")))
                {
                    var pm = context.PackageManager;
                    if (MPApp.Instance == null)
                    {
                        var appLaunchIntent = pm.GetLaunchIntentForPackage("com.ValvaRex.ValvaRex");

                        // The first two routes pass the broadcast's full extras with the flag
                        // false. The background route passes only the extracted bundle with the
                        // flag true.
                        appLaunchIntent.addNotificationInfo(false, intent.Extras);
                        context.StartActivity(appLaunchIntent);
                    }
                    else if (MPApp.Instance.mainActivity.GetType() == typeof(LoginForm))
                    {
                        {
                            var appLaunchIntent = new Intent(context, typeof(LoginForm));
                            appLaunchIntent.addNotificationInfo(false, intent.Extras);
                            context.StartActivity(appLaunchIntent);
                        }
                    }
                    else if (MPApp.Instance.mainActivity.IsInBackground)
                    {
                        var mainActivityType = MPApp.Instance.mainActivity.GetType();
                        var appLaunchIntent = new Intent(context, mainActivityType);

                        appLaunchIntent.addNotificationInfo(true, extras);
                        context.StartActivity(appLaunchIntent);
                    }
                    //The app is running in foreground
                    else
                    {
                        // The app is visible, so the notification is shown in place instead of
                        // relaunching an activity.
                        HandleNotification(context, extras);
                    }
                }
            }
        }

        // "additional_info" holds JSON whose "a" member is itself a JSON string, so it is parsed
        // twice. The outer title and message are then copied into the inner object. For example,
        // {"a":"{\"notify_type\":\"MESSAGE\"}"} with title "T" becomes an object with notify_type,
        // title "T" and message. org.json getString throws JSONException when a key is absent.
        private JSONObject ManageNotifyBundle(Bundle notifyBundle)
        {
            JSONObject notification = new JSONObject(notifyBundle.GetString("additional_info"));
            JSONObject notify = new JSONObject(notification.GetString("a"));
            notify.Put("title", notifyBundle.GetString("title"));
            notify.Put("message", notifyBundle.GetString("message"));
            return notify;
        }

        public void HandleNotification(Context context, Bundle bundle)
        {
            var notify = ManageNotifyBundle(bundle);
            string messageTitle = notify.GetString("title");
            string messageBody = notify.GetString("message");

            var bundleRaiseActivity = new Bundle();
            bundleRaiseActivity.PutBoolean("isNotify", true);


            // notify_type is read from the inner JSON object. Any type other than "AGENDA" or
            // "MESSAGE" is ignored, and a missing key throws.
            switch (notify.GetString("notify_type"))
            {
                case "AGENDA":
                    // The dialogs are posted to the main activity's UI thread.
                    MPApp.Instance.mainActivity.RunOnUiThread(() =>
                    {
                        int centerid = notify.GetInt("center_id");
                        string date = notify.GetString("date");

                        MPApp.Instance.OpenConfirm(messageTitle
                            , messageBody + " " + MPApp.Instance.Lang.GetTranslation("Do you want to open it?")
                            , (s, e) =>
                            {
                                // Confirming opens the agenda for the notified center and date,
                                // focused on the uiEvent id, and forces a sync. The isNotify flag
                                // goes along in the extras. Declining does nothing.
                                AbstractActivityAgenda.BuildAgenda(context, centerid, date, new Guid(notify.GetString("uiEvent")), forceSync: true, extras: bundleRaiseActivity);
                            }
                            , (s, e) =>
                            {
                            }
                            );
                    });
                    break;

                case "MESSAGE":
                    MPApp.Instance.mainActivity.RunOnUiThread(() =>
                    {
                        // The alert shows long_message rather than the short message used for the
                        // title pairing.
                        string payload = notify.GetString("long_message");
                        MPApp.Instance.Alert(MPApp.Instance.mainActivity, messageTitle, payload);
                       
                    });
                    break;
            }

        }



    }
}
