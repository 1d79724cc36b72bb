/*
 * Builds a modal text-entry dialog that asks for a search string and passes its button clicks on
 * to handlers supplied by the caller. Each constructor stores the title, button captions and
 * handlers, then inflates the layout before it configures the AlertDialog builder, because the
 * builder needs that view. Show attaches the same view to a new dialog on each call. On OK the
 * text box content is stored in ReturnValue and passed on in the event args, while Cancel passes a
 * null search string.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Content;
using ValvaRex.Base;

namespace ValvaRex
{
    public class SearchFormNew
    {
        View text_entry_view;

        EventHandler<SearchFormDialogClickEventArgs> onOk;
        EventHandler<SearchFormDialogClickEventArgs> onCancel;

        AlertDialog.Builder builder;
        string cmdOk;
        string cmdCancel;
        string Title;
        string _returnValue;
        public string ReturnValue
        {
            get { return _returnValue; }
        }

        /// <summary>
        /// Button captions come from the translation table here, while the second constructor uses
        /// the captions it is given as they are.
        /// </summary>
        public SearchFormNew(string Title, EventHandler<SearchFormDialogClickEventArgs> onOk, EventHandler<SearchFormDialogClickEventArgs> onCancel)
        {
            this.Title = Title;
            cmdOk = MPApp.Lang.GetTranslation("Ok");
            cmdCancel = MPApp.Lang.GetTranslation("Cancel");
            this.onOk = onOk;
            this.onCancel = onCancel;
            SetView();
            SetBuilder();
            // The prompt label is translated whichever constructor is used.
            text_entry_view.FindViewById<TextView>(Resource.Id.send_report_note_popup_title).Text = MPApp.Lang.GetTranslation("Enter text to search");
            var dialog = builder.Create();
        }

        public SearchFormNew(string Title, string okBtnDesc, string cancelBtnDesc, EventHandler<SearchFormDialogClickEventArgs> onOk, EventHandler<SearchFormDialogClickEventArgs> onCancel)
        {
            this.Title = Title;
            cmdOk = okBtnDesc;
            cmdCancel = cancelBtnDesc;
            this.onOk = onOk;
            this.onCancel = onCancel;
            SetView();
            SetBuilder();
            text_entry_view.FindViewById<TextView>(Resource.Id.send_report_note_popup_title).Text = MPApp.Lang.GetTranslation("Enter text to search");
            var dialog = builder.Create();
        }

        /// <summary>
        /// The view is inflated with no parent and stays detached until a dialog built from the
        /// builder is shown.
        /// </summary>
        void SetView()
        {
            var factory = LayoutInflater.From(MPApp.Instance.mainActivity);
            text_entry_view = factory.Inflate(Resource.Layout.send_report_note_popup_new, null);
        }

        /// <summary>
        /// Must run after SetView because the content view is passed to the builder here; the
        /// dialog's button clicks go through RealOnOk and RealOnCancel.
        /// </summary>
        void SetBuilder()
        {
            builder = new AlertDialog.Builder(MPApp.Instance.mainActivity);
            builder.SetTitle(Title);
            builder.SetView(text_entry_view);
            builder.SetPositiveButton(cmdOk, new EventHandler<DialogClickEventArgs>(RealOnOk));
            builder.SetNegativeButton(cmdCancel, new EventHandler<DialogClickEventArgs>(RealOnCancel));
        }

        public void Show()
        {
            (text_entry_view.Parent as ViewGroup)?.RemoveView(text_entry_view);
            builder.Show();
        }

        void RealOnOk(object sender, DialogClickEventArgs e)
        {
            // ReturnValue keeps the last confirmed text, and Cancel does not clear it.
            _returnValue = text_entry_view.FindViewById<TextView>(Resource.Id.send_report_note_popup_textbox).Text;
            var secArgs = new SearchFormDialogClickEventArgs(e.Which, _returnValue);
            onOk?.Invoke(sender, secArgs);
        }

        void RealOnCancel(object sender, DialogClickEventArgs e)
        {
            var secArgs = new SearchFormDialogClickEventArgs(e.Which, null);
            onCancel?.Invoke(sender, secArgs);
        }
    }

    /// <summary>
    /// Adds the entered text to the platform's click args; Which still identifies the button that
    /// was pressed.
    /// </summary>
    public class SearchFormDialogClickEventArgs : DialogClickEventArgs
    {

        string _searchString;

        public SearchFormDialogClickEventArgs(int which, string returnValue) : base(which)
        {
            _searchString = returnValue;
        }

        public string SearchString
        {
            get { return _searchString; }
        }
    }
}
