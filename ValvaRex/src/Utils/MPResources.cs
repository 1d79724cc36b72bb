/*
 * Bundles several Android helpers. MPResources reads the generated Resource classes by reflection
 * and resolves resource ids to file names through the main activity's resources. Download checks a
 * URL with an HTTP HEAD request before fetching it. DisableControls switches off a whole view
 * tree. PopUpManager wraps a PopupMenu inflated from Resource.Menu.popup. Its constructor inflates
 * the menu and translates the titles; a PopUpManagerView preset can then set which items are
 * shown. Callers register a callback and a sender per item, then call Show; a click runs the
 * callback for that item id with its sender.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using ValvaRex.Base;
using ValvaRex.Core;
using static Android.Views.View;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Every id-to-name lookup goes through MPApp.Instance.mainActivity.Resources, so that activity
    /// must be set before these helpers are called.
    /// </summary>
    public static class MPResources
    {
        // Resource Utilities
        public static FieldInfo[] GetDrawableList()
        {
            // Includes non-public static fields; each field is a drawable whose value is its
            // integer resource id, as GetDrawableResIdFromFilename reads it.
            Type mType = typeof(Resource.Drawable);
            return mType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public static string GetDrawableFullFilenameFromResId(int resid)
        {
            TypedValue value = new TypedValue();
            // Passing true resolves references, so an alias id ends at the final resource; for a
            // file-backed resource the string is its path inside the package, and a resource with
            // no string value leaves value.String null.
            MPApp.Instance.mainActivity.Resources.GetValue(resid, value, true);            
            return value.String.ToString();
        }

        public static string GetdrawableFilenameFromResId(int resid)
        {
            string fullfileName = GetDrawableFullFilenameFromResId(resid);
            // Keeps only the text after the last slash, e.g. "res/drawable/icon.png" gives
            // "icon.png"; with no slash LastIndexOf is -1, so the whole string is returned.
            return fullfileName.Substring(fullfileName.LastIndexOf("/") + 1);
        }

        public static int GetDrawableResIdFromFilename(string filename)
        {
            // Drops the extension, e.g. "icon.png" becomes "icon"; the name must contain a dot,
            // since LastIndexOf returning -1 makes Substring throw ArgumentOutOfRangeException.
            filename = filename.Substring(0, filename.LastIndexOf("."));
            // GetField(string) matches only public members by exact, case-sensitive name, so
            // "Icon" does not find a field called "icon".
            FieldInfo field = typeof(Resource.Drawable).GetField(filename);
            if (field != null)
            {
                return (int)field.GetValue(null);
            }

            // Zero is returned when no drawable field has that name, so callers can test the
            // result against 0.
            return 0;
        }

        /// <summary>
        /// Same reflection as GetDrawableList, but over the style resources, whose fields hold
        /// theme ids.
        /// </summary>
        public static FieldInfo[] GetThemeList()
        {
            Type mType = typeof(Resource.Style);
            return mType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Same resolution as GetDrawableFullFilenameFromResId; the two differ only in name.
        /// </summary>
        public static string GetThemeFullFilenameFromResId(int resid)
        {
            TypedValue value = new TypedValue();
            MPApp.Instance.mainActivity.Resources.GetValue(resid, value, true);
            return value.String.ToString();
        }

        /// <summary>
        /// Applies the same last-slash trimming as GetdrawableFilenameFromResId.
        /// </summary>
        public static string GetThemeFilenameFromResId(int resid)
        {
            string fullfileName = GetThemeFullFilenameFromResId(resid);
            return fullfileName.Substring(fullfileName.LastIndexOf("/") + 1);
        }
    }
    /// <summary>
    /// Download helpers; only DownloadFile passes exceptions on to its caller.
    /// </summary>
    public static class Download
    {
        /// <summary>
        /// Does nothing when the HEAD check fails; an exception thrown while downloading is passed
        /// on to the caller.
        /// </summary>
        public static void DownloadFile(string url, string path)
        {
            // The bare rethrow keeps the original stack trace, so a failed download reaches the
            // caller unchanged; the WebClient is disposed either way.
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    if (RemoteFileExists(url))
                    {
                        // Nothing is written when RemoteFileExists returns false, and the caller
                        // is not told, so it must check the file at path itself.
                        client.DownloadFile(url, path);

                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Makes two requests to the URL, a HEAD probe and then a GET for the body.
        /// </summary>
        public static string DownloadString(string url)
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    if (RemoteFileExists(url))
                    {
                        return client.DownloadString(url);

                    }
                }
            }
            catch (Exception)
            {
            }

            // Reached both when the HEAD check fails and when the download throws, so an empty
            // result cannot be told apart from an empty remote body.
            return "";
        }

        /// <summary>
        /// True only for status 200. Statuses the request treats as errors make GetResponse throw,
        /// and a URL that is not HTTP makes the "as" cast yield null. Both paths end in the catch
        /// and return false.
        /// </summary>
        public static Boolean RemoteFileExists(string url)
        {
            try
            {
                //Creating the HttpWebRequest
                System.Net.HttpWebRequest request = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                //Setting the Request method HEAD, you can also use GET too.
                request.Method = "HEAD";
                // Timeout is in milliseconds, so 10000 allows 10 seconds for the HEAD response.
                request.Timeout = 10000;
                //Getting the Web Response.
                using (System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse)
                {
                    //Returns TURE if the Status code == 200
                    return response.StatusCode == System.Net.HttpStatusCode.OK;
                }
            }
            catch
            {
                //Any exception will returns false.
                return false;
            }
        }
    }

    public static class DisableControls
    {
        /// <summary>
        /// Disables the view itself, then walks its children depth first. Nested layouts are
        /// disabled at every level, e.g. a button inside a LinearLayout inside the given
        /// FrameLayout.
        /// </summary>
        public static void DisableControl(View control)
        {
            control.Enabled = false;

            // Only ViewGroup instances have children; any other view ends the recursion.
            if (control is ViewGroup)
            {
                for (int i = 0; i < ((ViewGroup)control).ChildCount; i++)
                {
                    DisableControl(((ViewGroup)control).GetChildAt(i));
                }
            }
        }
    }

    /// <summary>
    /// Maps popup menu item ids to a shown or hidden flag for one preset. A PopUpManager
    /// constructor applies the flags; ids missing from a preset keep the visibility set in the menu
    /// resource.
    /// </summary>
    public class PopUpManagerView
    {
        /// <summary>
        /// Exposes the live dictionary, so changes made through this property reach any
        /// PopUpManager built afterwards.
        /// </summary>
        public Dictionary<int,bool> VisibilitySettings { get { return _Visibility; } }

        private Dictionary<int, bool> _Visibility = new Dictionary<int, bool>();

        public PopUpManagerView(PopUpManagerViewTypes v)
        {
            // An enum value with no case leaves the dictionary empty, and the menu keeps its
            // inflated visibility. Dictionary.Add throws on a repeated id, so each case lists an
            // id once.
            switch (v)
            {
                case PopUpManagerViewTypes.Workflow:
                    _Visibility.Add(Resource.Id.llDelete, false);
                    _Visibility.Add(Resource.Id.llCancel, true);
                    _Visibility.Add(Resource.Id.llAbort, true);
                    _Visibility.Add(Resource.Id.llSuspend, true);
                    _Visibility.Add(Resource.Id.llModify, false);
                    _Visibility.Add(Resource.Id.llRedo, false);
                    _Visibility.Add(Resource.Id.llMultiscan, false);
                    _Visibility.Add(Resource.Id.lHistory, false);
                    _Visibility.Add(Resource.Id.llPdf, false);
                    _Visibility.Add(Resource.Id.llSave, true);
                    break;
                // Both values share one table; llMultiscan is absent here, so it keeps its
                // menu-resource visibility.
                case PopUpManagerViewTypes.AgendaNotCompleted:
                case PopUpManagerViewTypes.Instances:
                    _Visibility.Add(Resource.Id.llDelete, false);
                    _Visibility.Add(Resource.Id.llCancel, false);
                    _Visibility.Add(Resource.Id.llAbort, true);
                    _Visibility.Add(Resource.Id.llSuspend, false);
                    _Visibility.Add(Resource.Id.llModify, false);
                    _Visibility.Add(Resource.Id.llRedo, false);
                    _Visibility.Add(Resource.Id.lHistory, false);
                    _Visibility.Add(Resource.Id.llPdf, false);
                    _Visibility.Add(Resource.Id.llSave, false);
                    break;
                // llMultiscan is not listed in this preset either.
                case PopUpManagerViewTypes.AgendaCompleted:
                    _Visibility.Add(Resource.Id.llDelete, false);
                    _Visibility.Add(Resource.Id.llCancel, false);
                    _Visibility.Add(Resource.Id.llAbort, false);
                    _Visibility.Add(Resource.Id.llSuspend, false);
                    _Visibility.Add(Resource.Id.llModify, true);
                    _Visibility.Add(Resource.Id.llRedo, true);
                    _Visibility.Add(Resource.Id.lHistory, false);
                    _Visibility.Add(Resource.Id.llPdf, true);
                    _Visibility.Add(Resource.Id.llSave, false);
                    break;
                case PopUpManagerViewTypes.InstancesCompleted:
                    _Visibility.Add(Resource.Id.llDelete, false);
                    _Visibility.Add(Resource.Id.llCancel, false);
                    _Visibility.Add(Resource.Id.llAbort, true);
                    _Visibility.Add(Resource.Id.llSuspend, false);
                    _Visibility.Add(Resource.Id.llModify, true);
                    _Visibility.Add(Resource.Id.llRedo, false);
                    _Visibility.Add(Resource.Id.lHistory, false);
                    _Visibility.Add(Resource.Id.llPdf, true);
                    _Visibility.Add(Resource.Id.llSave, false);
                    break;
                case PopUpManagerViewTypes.Models:
                    _Visibility.Add(Resource.Id.llDelete, false);
                    _Visibility.Add(Resource.Id.llCancel, false);
                    _Visibility.Add(Resource.Id.llAbort, false);
                    _Visibility.Add(Resource.Id.llSuspend, false);
                    _Visibility.Add(Resource.Id.llModify, false);
                    _Visibility.Add(Resource.Id.llRedo, false);
                    _Visibility.Add(Resource.Id.lHistory, true);
                    _Visibility.Add(Resource.Id.llMultiscan, false);
                    _Visibility.Add(Resource.Id.llPdf, false);
                    _Visibility.Add(Resource.Id.llSave, false);
                    break;
            }
        }

    }

    /// <summary>
    /// Owns one PopupMenu; each item has a button, an optional callback and a sender object that is
    /// passed back to the callback when the item is clicked.
    /// </summary>
    public class PopUpManager
    {
        #region Public Properties

        public Context Context { get { return _Context; } }

        public View AnchorView { get { return _AnchorView; } }
        #endregion

        #region Private Properties

        private Context _Context;
        private View _AnchorView;

        /// <summary>
        /// Created once in the base constructor and reused for every Show, so visibility changes
        /// persist between openings.
        /// </summary>
        PopupMenu PopUp { get; set; }

        /// <summary>
        /// The sender is stored apart from the callback, so the same callback can receive different
        /// context objects over time; it stays null until SetDeleteSender is called.
        /// </summary>
        IMenuItem DeleteButton { get; set; }
        Action<object> OnDeleteCallback { get; set; }
        object DeleteSender { get; set; }

        IMenuItem AbortButton { get; set; }
        Action<object> OnAbortCallback { get; set; }
        object AbortSender { get; set; }

        IMenuItem CancelButton { get; set; }
        Action<object> OnCancelCallback { get; set; }
        object CancelSender { get; set; }

        IMenuItem SuspendButton { get; set; }
        Action<object> OnSuspendCallback { get; set; }
        object SuspendSender { get; set; }

        IMenuItem ModifyButton { get; set; }
        Action<object> OnModifyCallback { get; set; }
        object ModifySender { get; set; }

        IMenuItem RedoButton { get; set; }
        Action<object> OnRedoCallback { get; set; }
        object RedoSender { get; set; }

        IMenuItem MultiScanButton { get; set; }
        Action<object> OnMultiScanCallback { get; set; }
        object MultiScanSender { get; set; }

        IMenuItem HistoryButton { get; set; }
        Action<object> OnHistoryCallback { get; set; }
        object HistorySender { get; set; }

        IMenuItem PdfButton { get; set; }
        Action<object> OnPdfCallback { get; set; }
        object PdfSender { get; set; }

        IMenuItem SaveButton { get; set; }
        Action<object> OnSaveCallback { get; set; }
        object SaveSender { get; set; }
        # endregion

        #region Public Events
        /// <summary>
        /// A public delegate field rather than an event, so any holder can replace or invoke it; it
        /// is raised whenever the popup is dismissed.
        /// </summary>
        public EventHandler CloseMenu;
        #endregion

        #region Constructors
        public PopUpManager(Context context, View view)
        {
            _Context = context;
            _AnchorView = view;
            // Inflation must come before the FindItem calls below; an id missing from the popup
            // menu resource makes FindItem return null and the following SetTitle throw.
            PopUp = new PopupMenu(Context, AnchorView);

            MenuInflater inflater = PopUp.MenuInflater;
            inflater.Inflate(Resource.Menu.popup, PopUp.Menu);

            DeleteButton = PopUp.Menu.FindItem(Resource.Id.llDelete);
            // The title defined in the menu resource serves as the translation key, so renaming it
            // in the resource changes which translation is found.
            DeleteButton.SetTitle(App.Instance.Lang.GetTranslation(DeleteButton.TitleFormatted.ToString()));

            AbortButton = PopUp.Menu.FindItem(Resource.Id.llAbort);
            AbortButton.SetTitle(App.Instance.Lang.GetTranslation(AbortButton.TitleFormatted.ToString()));

            CancelButton = PopUp.Menu.FindItem(Resource.Id.llCancel);
            CancelButton.SetTitle(App.Instance.Lang.GetTranslation(CancelButton.TitleFormatted.ToString()));

            SuspendButton = PopUp.Menu.FindItem(Resource.Id.llSuspend);
            SuspendButton.SetTitle(App.Instance.Lang.GetTranslation(SuspendButton.TitleFormatted.ToString()));

            ModifyButton = PopUp.Menu.FindItem(Resource.Id.llModify);
            ModifyButton.SetTitle(App.Instance.Lang.GetTranslation(ModifyButton.TitleFormatted.ToString()));

            RedoButton = PopUp.Menu.FindItem(Resource.Id.llRedo);
            RedoButton.SetTitle(App.Instance.Lang.GetTranslation(RedoButton.TitleFormatted.ToString()));

            MultiScanButton = PopUp.Menu.FindItem(Resource.Id.llMultiscan);
            MultiScanButton.SetTitle(App.Instance.Lang.GetTranslation(MultiScanButton.TitleFormatted.ToString()));

            HistoryButton = PopUp.Menu.FindItem(Resource.Id.lHistory);
            HistoryButton.SetTitle(App.Instance.Lang.GetTranslation(HistoryButton.TitleFormatted.ToString()));

            PdfButton = PopUp.Menu.FindItem(Resource.Id.llPdf);
            PdfButton.SetTitle(App.Instance.Lang.GetTranslation(PdfButton.TitleFormatted.ToString()));

            SaveButton = PopUp.Menu.FindItem(Resource.Id.llSave);
            SaveButton.SetTitle(App.Instance.Lang.GetTranslation(SaveButton.TitleFormatted.ToString()));
            
            PopUp.MenuItemClick += PopUp_MenuItemClick;
            // The null-conditional call means dismissal with no CloseMenu subscriber does nothing.
            PopUp.DismissEvent += (sender, e) => CloseMenu?.Invoke(sender, e);
        }

        /// <summary>
        /// The chained constructor runs first, so all items exist before visibility is applied;
        /// every id in the preset must exist in the menu, or FindItem returns null and SetVisible
        /// throws.
        /// </summary>
        public PopUpManager(Context context, View view, PopUpManagerView v) : this (context, view)
        {
            foreach (var id in v.VisibilitySettings.Keys)
            {
                PopUp.Menu.FindItem(id).SetVisible(v.VisibilitySettings[id]);
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Each branch tests a different id, so at most one callback runs per click; a click on an
        /// item with no registered callback is ignored.
        /// </summary>
        private void PopUp_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            // DELETE
            if (e.Item.ItemId == Resource.Id.llDelete && OnDeleteCallback != null)
                OnDeleteCallback(DeleteSender);
            // CANCEL
            if (e.Item.ItemId == Resource.Id.llAbort && OnAbortCallback != null)
                OnAbortCallback(AbortSender);
            // STOP
            if (e.Item.ItemId == Resource.Id.llCancel && OnCancelCallback != null)
                OnCancelCallback(CancelSender);
            // SUSPEND
            if (e.Item.ItemId == Resource.Id.llSuspend && OnSuspendCallback != null)
                OnSuspendCallback(SuspendSender);
            // MODIFY
            if (e.Item.ItemId == Resource.Id.llModify && OnModifyCallback != null)
                OnModifyCallback(ModifySender);
            // REDO
            if (e.Item.ItemId == Resource.Id.llRedo && OnRedoCallback != null)
                OnRedoCallback(RedoSender);

            if (e.Item.ItemId == Resource.Id.llMultiscan && OnMultiScanCallback != null)
                OnMultiScanCallback(MultiScanSender);

            // HISTORY
            if (e.Item.ItemId == Resource.Id.lHistory && OnHistoryCallback != null)
                OnHistoryCallback(HistorySender);

            // PDF
            if (e.Item.ItemId == Resource.Id.llPdf && OnPdfCallback != null)
                OnPdfCallback(PdfSender);

            // SAVE
            if (e.Item.ItemId == Resource.Id.llSave && OnSaveCallback != null)
                OnSaveCallback(SaveSender);


        }

        /// <summary>
        /// Callbacks and senders can be replaced at any time; the click handler reads the current
        /// values when the item is clicked.
        /// </summary>
        public void SetDeleteCallback(Action<object> callback)
        {
            OnDeleteCallback = callback;
        }

        public void SetDeleteSender(object deleteSender)
        {
            DeleteSender = deleteSender;
        }

        public void SetAbortCallback(Action<object> callback)
        {
            OnAbortCallback = callback;
        }

        public void SetAbortSender(object abortSender)
        {
            AbortSender = abortSender;
        }

        public void SetCancelCallback(Action<object> callback)
        {
            OnCancelCallback = callback;
        }

        public void SetCancelSender(object cancelSender)
        {
            CancelSender = cancelSender;
        }

        public void SetSuspendCallback(Action<object> callback)
        {
            OnSuspendCallback = callback;
        }

        public void SetSuspendSender(object suspendSender)
        {
            SuspendSender = suspendSender;
        }

        public void SetModifyCallback(Action<object> callback)
        {
            OnModifyCallback = callback;
        }

        public void SetModifySender(object modifySender)
        {
            ModifySender = modifySender;
        }

        public void SetRedoCallback(Action<object> callback)
        {
            OnRedoCallback = callback;
        }

        public void SetSaveCallback(Action<object> callback)
        {
            OnSaveCallback = callback;
        }

        public void SetRedoSender(object redoSender)
        {
            RedoSender = redoSender;
        }

        public void SetSaveSender(object saveSender)
        {
            SaveSender = saveSender;
        }

        public void SetHistoryCallback(Action<object> callback)
        {
            OnHistoryCallback = callback;
        }

        public void SetHistorySender(object historySender)
        {
            HistorySender = historySender;
        }

        public void SetPdfCallback(Action<object> callback)
        {
            OnPdfCallback = callback;
        }

        public void SetPdfSender(object pdfSender)
        {
            PdfSender = pdfSender;
        }

        public void SetMultiScanCallback(Action<object> callback)
        {
            OnMultiScanCallback = callback;
        }

        public void SetMultiScanSender(object multiScanSender)
        {
            MultiScanSender = multiScanSender;
        }

        public void Show()
        {
            // When every item is hidden the popup is not shown at all, so CloseMenu is not raised
            // either.
            if (PopUp.Menu.HasVisibleItems)
            {
                PopUp.Show();
            }
        }

        /// <summary>
        /// Lets callers check ahead of Show whether anything will appear, e.g. to hide the button
        /// that opens the menu.
        /// </summary>
        public bool HasVisibleItems()
        {
            return PopUp.Menu.HasVisibleItems;
        }

        /// <summary>
        /// buttonId must be an item of the inflated popup menu, since FindItem returns null for an
        /// unknown id and SetVisible would then throw.
        /// </summary>
        public void SetVisibleItem(int buttonId, bool visible)
        {
            PopUp.Menu.FindItem(buttonId).SetVisible(visible);
        }
        #endregion
    }
}
