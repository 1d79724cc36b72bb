/*
 * Turns each incoming Firebase data message into a system notification. The "alert", "title" and
 * "custom" values go into a bundle on a broadcast intent for NotifcationsBroadcastReceiver, which
 * is wrapped in a one-shot pending intent. The app's state (not running, in background, in
 * foreground) changes only what gets logged, because a notification is posted in all three cases.
 * A static counter shared by all messages in the process numbers the notifications.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.App;
using Firebase.Messaging;
using TaltaTor.Core.Base;
using Android.OS;
using ValvaRex.Base;
using ValvaRex.Resources;
using ValvaRex.Utils;

namespace ValvaRex
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class FCMPushService : FirebaseMessagingService
    {
        const string TAG = "FCMPushService";

        static Bitmap ValvaRexLogo = null;
        static Bitmap IconAgenda = null;
        static Bitmap IconMessage = null;

        // Counts notifications posted in this process, so they get ids 1, 2, 3 and so on. The
        // count starts again from zero when the process restarts.
        static int notificationId = 0;

        public override void OnMessageReceived(RemoteMessage message)
        {
            App.Instance?.Logger.Write("GCM: Received Push Notification");

            var alert = message.Data["alert"];
            var title = message.Data["title"];

            var notificationIntent = new Intent(ApplicationContext, typeof(NotifcationsBroadcastReceiver));
            var bundle = new Bundle();
            bundle.PutString("message", alert);
            bundle.PutString("title", title);
            bundle.PutString("additional_info", message.Data["custom"]);

            notificationIntent.AddFlags(ActivityFlags.ClearTop);
            IntentUtility.addNotificationInfo(notificationIntent, bundle);
            // The request code matches the id the next notification will get, so each push has its
            // own pending intent carrying its own extras.
            var pendingIntent = PendingIntent.GetBroadcast(Android.App.Application.Context, notificationId + 1, notificationIntent, PendingIntentFlags.OneShot);

            // With no App instance there is no logger, so messages go to the console.
            if (App.Instance == null)
            {
                Console.WriteLine("GCM: Notification received while application not running...");
            }
            else if (App.Instance != null && MPApp.Instance.mainActivity.IsInBackground)
            {
                App.Instance.Logger.Write("GCM: Notification received while application in background...");
            }
            else
            {
                App.Instance.Logger.Write("GCM: Notification received while application in foreground...");
                
                // The foreground branch returns early, so "Notification object created" is logged
                // only for the other two cases.
                createNotification(pendingIntent, title, alert);
                return;
            }                

            createNotification(pendingIntent, title, alert);

            if (App.Instance == null)
            {
                Console.WriteLine("GCM: Notification object created.");
            }
            else
            {
                App.Instance.Logger.Write("GCM: Notification object created.");
            }
        }

        // Builds and posts the notification. Auto-cancel dismisses it when tapped, and tapping
        // fires the pending intent passed in.
        public void createNotification(PendingIntent pendingIntent, string title, string desc)
        {
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            
            NotificationCompat.Builder builder = new NotificationCompat.Builder(this)
                .SetContentIntent(pendingIntent)
                .SetAutoCancel(true)
                .SetContentTitle(title)
                .SetContentText(desc)
                .SetSmallIcon(Resource.Drawable.smallicon)
                .SetLargeIcon(IconAgenda)
                .SetTicker(title);

            // required to add the notification channel for android 8 + http://blog.pusher.com/android-notification-channels/
            if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
            {
                // Creating a channel whose id already exists does not change it, so repeating this
                // on every message is harmless.
                string channelId = "ER_NOTICES";
                NotificationChannel channel = new NotificationChannel(channelId, "Comunicazioni", NotificationImportance.Default);
                notificationManager.CreateNotificationChannel(channel);
                builder.SetChannelId(channelId); //set the chanel id to the buider
            }


            Notification notification = builder.Build();
            // The counter is incremented before posting. If it holds 4, the pending intent got
            // request code 5 and the notification gets id 5.
            notificationId++;
            notificationManager.Notify(notificationId, notification);
        }
    }
}
