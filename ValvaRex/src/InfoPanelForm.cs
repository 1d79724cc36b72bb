/*
 * Keeps one non-cancelable progress dialog shared by all forms and bound to whichever activity is
 * MPApp.Instance.mainActivity. Every read of Dialog checks that binding and replaces a dialog left
 * over from an earlier activity. Show, Hide and SetMessage post their work to the UI thread and do
 * nothing when there is no current activity.
 */
using Android.App;
using ValvaRex.Base;

namespace ValvaRex
{
    public static class InfoPanelForm
    {
        private static ProgressDialog m_dialog;
        private static Activity m_DialogActivityOwner; 

        public static ProgressDialog Dialog
        { 
            get 
            { 
                CreaDialog();
                return m_dialog; 
            } 
        }

        /// <summary>
        /// A dialog owned by another activity is dismissed and rebuilt for the current one.
        /// Construction is posted to the UI thread and the caller spins until it has run; on the UI
        /// thread, RunOnUiThread runs the action at once, so the loop exits immediately.
        /// </summary>
        private static void CreaDialog()
        {
            if (m_dialog != null && m_DialogActivityOwner != MPApp.Instance.mainActivity)
            {
                m_dialog.Dismiss();
            }

            if ((m_dialog == null) || (m_DialogActivityOwner != MPApp.Instance.mainActivity))
            {
                bool finishedConstructing = false;
                MPApp.Instance.mainActivity.RunOnUiThread(
                    () =>
                    {
                        m_dialog = new ProgressDialog(MPApp.Instance.mainActivity);
                        m_dialog.SetCancelable(false);
                        m_DialogActivityOwner = MPApp.Instance.mainActivity;
                        finishedConstructing = true;
                    });
                while (!finishedConstructing) ;
            }
        }

        public static void Show()
        {
            if (MPApp.Instance != null && MPApp.Instance.mainActivity != null)
            {
                MPApp.Instance.mainActivity.RunOnUiThread(() =>
                {
                    CreaDialog();
                });
                MPApp.Instance.mainActivity.RunOnUiThread(() =>
                {
                    Dialog.Show();
                });
            }
        }

        public static void Show(string msg)
        {
            // The message update is posted after the show request, and posts run in order, so the
            // text is applied to the dialog just shown.
            Show();

            SetMessage(msg);
        }

        public static void Hide()
        {
            if (MPApp.Instance != null && MPApp.Instance.mainActivity != null)
            { 
                MPApp.Instance.mainActivity.RunOnUiThread(() =>
                {
                    Dialog.Dismiss();
                });
            }


        }

        public static void SetMessage(string msg)
        {
            if (MPApp.Instance != null && MPApp.Instance.mainActivity != null)
            { 
                MPApp.Instance.mainActivity.RunOnUiThread(() =>
                {
                    Dialog.SetMessage(msg);
                });
            }
        }
    }
}
