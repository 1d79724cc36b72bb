/*
 * Receives VIEW links whose scheme is tdoxbanner and whose host is execEvent. When the link's
 * query has an idfks parameter, it passes idfks, idCenter and two flags on to another activity.
 * OnCreate hands the launch intent to OnNewIntent, and because the activity is single-task, later
 * links also reach an existing instance through OnNewIntent. The activity never stays open: Finish
 * runs whether or not anything was started.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Rivets;
using TaltaTor.Core.Base;
using ValvaRex.Base;

namespace ValvaRex
{
    [Activity(LaunchMode = Android.Content.PM.LaunchMode.SingleTask)]
    [IntentFilter(new string[] { "android.intent.action.VIEW" }, DataScheme = "tdoxbanner", DataHost = "execEvent", Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" })]
    public class ActivityIntentDispatcher : Android.Support.V7.App.AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            OnNewIntent(Intent);
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            if (intent.Data is not null)
            {
                var appLinkData = new AppLinkUrl(intent.Data.ToString(), intent.DataString);

                Intent? nextIntent = null;

                if (appLinkData is not null && appLinkData.InputQueryParameters.ContainsKey("idfks"))
                {
                    
                    // WaitForm is opened while App.Instance is null; otherwise the target is the
                    // runtime type of the running main activity.
                    if (App.Instance is null)
                    {
                        nextIntent = new Intent(this, typeof(WaitForm));
                    }
                    else
                    {
                        nextIntent = new Intent(this, MPApp.Instance.mainActivity.GetType());
                    }

                    nextIntent.PutExtra("isEventDeepLink", true);
                    nextIntent.PutExtra("idfks", appLinkData.TargetQueryParameters["idfks"]);
                    // idCenter is converted to an int here, so the receiving activity reads it as
                    // an int extra.
                    nextIntent.PutExtra("idCenter", Convert.ToInt32(appLinkData.TargetQueryParameters["idCenter"]));
                    nextIntent.PutExtra("AutomaticTransition", true);

                    StartActivity(nextIntent);
                }
            }

            Finish();   
        }
    }
}
