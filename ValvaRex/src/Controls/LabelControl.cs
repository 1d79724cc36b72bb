/*
 * Displays a read-only label in a web view for a workflow field and shows the view model's
 * CurrentText in place of LabelText once CurrentText is non-empty. CurrentText notifications
 * update the view, and IsEnabled notifications rerun SetGui. Only visibility is ever changed,
 * since there is nothing to edit.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Threading.Tasks;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Base;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Utils;
using System.ComponentModel;

namespace ValvaRex.Controls
{
    public class LabelControl : WorkflowControl
    {
        #region Attributes

        private WebView _ValueLabel;

        private readonly ILabelViewModel _ViewModel;

        #endregion Attributes

        #region Constructors

        public LabelControl(AppForm appFormContext, LinearLayout separatorLayout,
            ILabelViewModel labelViewModel) : base(appFormContext, separatorLayout, labelViewModel.Id)
        {
            _ViewModel = labelViewModel;
            Initialize();
        }

        #endregion Constructors

        #region Methods

        private void Initialize()
        {
            ViewGroup view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.control_label_layout, this, false) as ViewGroup;

            this.AddView(view);

            this.AddView(_SeparatorLayout);

            _ValueLabel = FindViewById<WebView>(Resource.Id.LabelControl_LabelTextValue);

            WebViewExtensions.SetText(_ValueLabel, _ViewModel.LabelText);
            // CurrentText is set right after LabelText and replaces it, so LabelText stays only
            // when CurrentText is null or empty.
            if (!string.IsNullOrEmpty(_ViewModel.CurrentText))
            {
                WebViewExtensions.SetText(_ValueLabel, _ViewModel.CurrentText);
            }

            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            SetGui();
        }

        private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // An empty CurrentText is ignored, leaving whatever the view last showed rather than
            // going back to LabelText.
            if (args.PropertyName == "CurrentText" && !string.IsNullOrEmpty(_ViewModel.CurrentText))
            {
                WebViewExtensions.SetText(_ValueLabel, _ViewModel.CurrentText);
            }
            if (args.PropertyName == "IsEnabled")
            {
                BindVisibilityFromViewModel();
            }

            return Task.CompletedTask;
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }

        /// <summary>
        /// Visibility is the only state this control applies.
        /// </summary>
        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {
                this.Visibility = ViewStates.Visible;
            }
            else
            {
                this.Visibility = ViewStates.Gone;
            }
        }

        #endregion Methods
    }
}
