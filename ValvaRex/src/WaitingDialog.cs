/*
 * Shows a Yes/No alert and lets a background thread wait until the user closes it. The constructor
 * posts the dialog's creation to the UI thread. Confirm, awaited by the caller, runs on a pool
 * thread, posts Show and blocks on a monitor until the dismiss handler pulses it. The chosen
 * button is reported only through the onOK and onKO handlers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Utils;

namespace ValvaRex
{
    public class WaitingDialog
    {
        private Context activityContext;
        private AlertDialog Dialog;

        /// <summary>
        /// The bool is wrapped in a class instance because lock and Monitor need a reference type;
        /// this object is the monitor that both sides share.
        /// </summary>
        Holder<bool> result = new Holder<bool>(false);

        private static object lockObj = new object();

        public WaitingDialog(AppForm context, string msg, EventHandler<DialogClickEventArgs> onOK, EventHandler<DialogClickEventArgs> onKO)
        {
            if (Looper.MyLooper() == null)
                Looper.Prepare();

            this.activityContext = context;
            // Dialog is created and set up in the posted UI-thread action, which runs before the
            // Show that Confirm posts after it.
            ((Activity)(AppForm)activityContext).RunOnUiThread(() =>
           {
               Dialog = new AlertDialog.Builder((AppForm)activityContext).Create();
               Dialog.SetMessage(msg);
               Dialog.SetButton((int)DialogButtonType.Positive, App.Instance.Lang.GetTranslation("Yes"), onOK);
               Dialog.SetButton((int)DialogButtonType.Negative, App.Instance.Lang.GetTranslation("No"), onKO);
           });

        }

        private void Check()
        {
            // Blocking the main looper would freeze the dialog being waited for, so calls from the
            // UI thread are refused.
            if (Looper.MyLooper() == Looper.MainLooper)
                throw new GenericException(App.Instance.Lang.GetTranslation("Error: This is UI thread"));
        }

        public async Task Confirm()
        {
            await Task.Run(() =>
            {
                Check();
                var thread = System.Threading.Thread.CurrentThread;

                ((Activity)activityContext).RunOnUiThread(() =>
                {
                    Dialog.DismissEvent += WaitingDialog_DismissEvent;
                    Dialog.Show();
                });

                lock (result)
                {
                    // Wait releases the lock while blocked, which lets the dismiss handler enter
                    // and pulse; the handler is unsubscribed once the thread wakes.
                    System.Threading.Monitor.Wait(result);
                    Dialog.DismissEvent -= WaitingDialog_DismissEvent;
                }
            });
        }

        private void WaitingDialog_DismissEvent(object sender, EventArgs e)
        {
            lock (result)
            {
                result.SetValue(true);

                System.Threading.Monitor.Pulse(result);
            }
        }

        private class Holder<T>
        {
            private T value;

            public Holder(T _value)
            {
                this.value = _value;
            }

            public T GetValue()
            {
                return value;
            }

            public void SetValue(T value)
            {
                this.value = value;
            }
        }
    }
}
