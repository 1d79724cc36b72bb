/*
 * Shows a button that fetches a PDF preview of the view model's PdfPreviewData from the web API
 * and opens it. Construction inflates the layout, wires up the button and applies visibility.
 * There is no view model change subscription, so visibility is set only when the control is built.
 * A click serializes the data to JSON, calls GetPdf with the current user's id on a background
 * thread, and hands the result to the form's OpenPdf while a wait panel is shown.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Core.WebApiClient;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflows.Serializators;
using Console = System.Console;

namespace ValvaRex.Controls
{
    public class PdfPreviewControl : WorkflowControl
    {
        private Button _ShowPdfButton;

        private readonly IPdfPreviewViewModel _ViewModel;

        public PdfPreviewControl(AppForm appFormContext, LinearLayout separatorLayout, IPdfPreviewViewModel pdfPreviewViewModel) : base(appFormContext, separatorLayout, pdfPreviewViewModel.Id)
        {
            this._ViewModel = pdfPreviewViewModel;

            this.InitializeGui();
            this.SetGui();
        }

        private void InitializeGui()
        {
            Inflate(this._AppFormContext, Resource.Layout.PdfPrevieGui, this);
            this.AddView(this._SeparatorLayout);

            this.FindViewById<Android.Webkit.WebView>(Resource.Id.Label).SetText(_ViewModel.LabelText);

            this._ShowPdfButton = this.FindViewById<Button>(Resource.Id.pdfPreviewPdfPreviewButton);
            this._ShowPdfButton.Click += this.OnClickHandler;
            this._ShowPdfButton.Text = "Get preview".translate();

            // Zero height with weight 1 makes the control take its share of the remaining space in
            // a vertical LinearLayout.
            this.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 1f);

            // The constructor calls SetGui again; both calls give the same result.
            this.SetGui();
        }

        private async void OnClickHandler(object sender, EventArgs e)
        {
            try
            {
                _AppFormContext.ShowInfoPanelWait(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Please wait loading data"));

                // Serialization and the GetPdf call run on a thread-pool thread, which keeps the
                // UI thread free while the request is pending.
                var infoPdf = await Task.Run(() => 
                {
                    return TaltaTor.Core.Base.App.Instance.WebApiClient.GetPdf(new SerializatorFactory().GetSerializator<ValvaRex.Workflow.Contracts.Save.IWorkflowSaveData>(SerializatorType.Json).Serialize(_ViewModel.PdfPreviewData),
                                                                                TaltaTor.Core.Base.App.Instance.AuthenticatedUser.CurrentUser.IdUs);
                });

                await _AppFormContext.OpenPdf(infoPdf);
            }
            catch (Exception)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(_AppFormContext);
                dialogBuilder.SetTitle("Warning".translate());
                dialogBuilder.SetMessage("Unable to retrieve PDF, please check your connection".translate());

                // Shown through RunOnUiThread because a dialog must be shown on the UI thread.
                _AppFormContext.RunOnUiThread(() =>
                {
                    dialogBuilder.Create()
                                 .Show();
                });
            }
            finally
            {
                // Runs on both success and failure, so the wait panel is hidden either way.
                _AppFormContext.HideInfoPanel();
            }
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
            {

                this.Visibility = ViewStates.Visible;
                return;
            }
            this.Visibility = ViewStates.Gone;
        }
    }
}
