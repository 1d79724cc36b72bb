/*
 * Shows a confirmation dialog built from static settings: callers set titolo, the button labels
 * and the onOk/onCancel handlers before calling Show, and those values stay set for later calls.
 */
using System;
using System.IO;
using TaltaTor.Core.Base;
using ValvaRex.Base;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;

namespace ValvaRex
{
    static public class AskForm
    {
        static public string titolo;

        static public string cmdOk = "^OK";
        static public string cmdCancel = "^Cancel";
        static public EventHandler<Android.Content.DialogClickEventArgs> onOk;
        static public EventHandler<Android.Content.DialogClickEventArgs> onCancel;

        static public void Show(Activity act)
        {
            var inflater = Android.Views.LayoutInflater.From(act);
            var view = inflater.Inflate(Resource.Layout.AskForm, null);

            var alert = new AlertDialog.Builder(act);
            alert.SetTitle(App.Instance.Lang.GetTranslation(titolo));
            alert.SetView(view);

            // Each label drops its first character before translation, so "^OK" is looked up as
            // "OK".
            alert.SetPositiveButton(MPApp.Lang.GetTranslation(cmdOk.Substring(1)), onOk);
            alert.SetNegativeButton(MPApp.Lang.GetTranslation(cmdCancel.Substring(1)), onCancel);

            alert.Create();
            alert.Show();
        }
    }
}
