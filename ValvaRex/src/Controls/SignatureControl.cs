/*
 * Shows a captured signature as an image in a workflow form and lets the user draw a new one in a
 * dialog. Initialize inflates the layout, wires both the icon button and the image to open the
 * dialog, paints any stored signature bytes from the view model, and then listens for view-model
 * changes. The nested dialog builder turns the pad's strokes into PNG bytes and reports them
 * through a callback. The control passes those bytes to the view model, or clears the signature
 * when the pad was left empty. Whether the icon or the image is on show depends on whether the
 * view model holds signature bytes.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Plugin.Iconize.Android.Controls;
using System.Threading.Tasks;
using Android.Webkit;
using System;
using ValvaRex.Workflow.ViewModels;
using Android.Graphics;
using System.IO;
using TaltaTor.Core.Base;
using Xamarin.Controls;
using Android.Support.V4.Content;
using ValvaRex.Workflow.Infrastructure;
using System.ComponentModel;

namespace ValvaRex.Controls
{
    /// <summary>
    /// Initialize must be awaited after construction, because the button and image fields are only
    /// assigned there and SetGui uses them.
    /// </summary>
    public class SignatureControl : WorkflowControl
    {
        private readonly ISignatureViewModel _ViewModel;

        private IconButton _SignatureIconButton;
        private ImageView _SignatureImageView;

        public SignatureControl(AppForm appFormContext, LinearLayout separatorLayout, ISignatureViewModel signatureViewModel) : base(appFormContext, separatorLayout, signatureViewModel.Id)
        {
            _ViewModel = signatureViewModel;
        }

        public async Task Initialize()
        {
            // Inflates the signature layout straight into this control, so the FindViewById calls
            // below search the inflated children.
            Inflate(_AppFormContext, Resource.Layout.SignatureControl, this);

            // Added after the inflated content, so the separator sits below the signature.
            AddView(_SeparatorLayout);

            FindViewById<WebView>(Resource.Id.WebView).SetText(_ViewModel.LabelText);

            _SignatureIconButton = FindViewById<IconButton>(Resource.Id.SignatureIconButton);
            _SignatureImageView = FindViewById<ImageView>(Resource.Id.SignatureImageView);

            // The icon and the image open the same dialog, so tapping an existing signature
            // replaces it.
            _SignatureIconButton.Click += SignatureImageViewClick;
            _SignatureImageView.Click += SignatureImageViewClick;

            // Stored bytes are painted before the change handler is assigned, so the first paint
            // comes from this call and not from a notification.
            await BindFromViewModel();

            _ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
            
            SetGui();
        }

        private void SetGui()
        {
            if (_ViewModel.IsVisible)
                Visibility = ViewStates.Visible;
            else
                Visibility = ViewStates.Gone;

            // Read-only disables both tap targets, so the dialog cannot be opened.
            if (_ViewModel.IsReadOnly)
            {
                _SignatureIconButton.Enabled = false;
                _SignatureImageView.Enabled = false;
            }
            else
            {
                _SignatureIconButton.Enabled = true;
                _SignatureImageView.Enabled = true;
            }
        }

        private void SignatureImageViewClick(object sender, EventArgs e)
        {
            new SignatureDialogBuilder(_AppFormContext, SignatureDialogOkCallback).Create().Show();
        }

        /// <summary>
        /// When a signature is present, the image is not set here; repainting is left to the
        /// CurrentSignatureBytes notification handled in OnViewModelPropertyChanged.
        /// </summary>
        private async void SignatureDialogOkCallback(object sender, SignatureDialogEventArgs e)
        {
            if (e.IsSignaturePresent == true)
                await _ViewModel.SetSignature(new MemoryStream(e.SignatureBytes));
            else
            {
                // Clearing also resets the view directly: the bitmap is removed and the icon is
                // shown again as the prompt to sign.
                await _ViewModel.ClearSignature();
                _SignatureImageView.SetImageBitmap(null);
                _SignatureIconButton.Visibility = ViewStates.Visible;
            }
        }

        private async Task BindFromViewModel()
        {
            // Null bytes mean no signature, so the icon stays visible as the prompt.
            if (_ViewModel.CurrentSignatureBytes == null)
                _SignatureIconButton.Visibility = ViewStates.Visible;
            else
            {
                Bitmap bitmap = await BitmapFactory.DecodeByteArrayAsync(_ViewModel.CurrentSignatureBytes, 0, _ViewModel.CurrentSignatureBytes.Length);
                _SignatureImageView.SetImageBitmap(bitmap);
                // Invisible, unlike Gone, keeps the button's space in the layout while the image
                // shows the signature.
                _SignatureIconButton.Visibility = ViewStates.Invisible;
            }
        }

        private async Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only these two property names cause an update, and every other name is ignored.
            if (args.PropertyName == nameof(_ViewModel.CurrentSignatureBytes))
                await BindFromViewModel();

            // An IsEnabled change reapplies visibility and the read-only state through SetGui.
            if (args.PropertyName == nameof(_ViewModel.IsEnabled))
                BindVisibilityFromViewModel();
        }

        private void BindVisibilityFromViewModel()
        {
            SetGui();
        }
        /// <summary>
        /// The pad view, its colours and captions, and the OK handler are all set up inside Create,
        /// so the dialog is complete only when built through this override.
        /// </summary>
        private class SignatureDialogBuilder : AlertDialog.Builder
        {
            private EventHandler<SignatureDialogEventArgs> _OnOkCallback;

            private Activity _Context;
            private SignaturePadView _SignaturePadView;

            public SignatureDialogBuilder(Activity context, EventHandler<SignatureDialogEventArgs> onOkCallback) : base(context)
            {
                _Context = context;
                _OnOkCallback = onOkCallback;
            }

            public override AlertDialog Create()
            {
                var view = _Context.LayoutInflater.Inflate(Resource.Layout.SignatureDialog, null);

                _SignaturePadView = view.FindViewById<SignaturePadView>(Resource.Id.signaturePadView);

                _SignaturePadView.StrokeColor = new Color(ContextCompat.GetColor(_Context, Resource.Color.mp2));
                _SignaturePadView.SetBackgroundColor(new Color(ContextCompat.GetColor(_Context, Resource.Color.mp1)));

                _SignaturePadView.Caption.Text = App.Instance.Lang.GetTranslation("Signature");
                _SignaturePadView.ClearLabel.Text = App.Instance.Lang.GetTranslation("Clear");

                // Only a positive button is added, so the drawing reaches the control only through
                // the OK callback.
                SetPositiveButton(App.Instance.Lang.GetTranslation("Ok"), (s, e) =>
                {
                    if (_OnOkCallback != null)
                    {
                        SignatureDialogEventArgs args;

                        // A pad with no points counts as no signature and yields null bytes, which
                        // the control treats as a request to clear.
                        if (_SignaturePadView.Points.Length == 0)
                            args = new SignatureDialogEventArgs(false, null);
                        else
                        {
                            using (var stream = new MemoryStream())
                            {
                                // If GetImage returns null, the stream stays empty and the args
                                // still report a signature, with a zero-length byte array.
                                using (Bitmap bitmap = _SignaturePadView.GetImage(false, true))
                                {
                                    if (bitmap != null)
                                    {
                                        bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                                        // Recycle frees the native pixel memory right after
                                        // compressing, and the using block then disposes the
                                        // managed wrapper.
                                        bitmap.Recycle();
                                    }
                                }

                                // ToArray copies the bytes out, so they stay usable after the
                                // stream is disposed.
                                args = new SignatureDialogEventArgs(true, stream.ToArray());
                            }
                        }

                        _OnOkCallback(s, args);
                    }
                });

                SetView(view);
                return base.Create();
            }
        }

        /// <summary>
        /// Immutable result of the dialog: a presence flag and the PNG bytes, which are null when
        /// no signature was drawn.
        /// </summary>
        private class SignatureDialogEventArgs : EventArgs
        {
            private byte[] _SignatureBytes;
            private bool _IsSignaturePresent;
            public bool IsSignaturePresent { get { return _IsSignaturePresent; } }
            public byte[] SignatureBytes { get { return _SignatureBytes; } }

            public SignatureDialogEventArgs(bool isSignaturePresent, byte[] signatureBytes)
            {
                _IsSignaturePresent = isSignaturePresent;
                _SignatureBytes = signatureBytes;
            }
        }
    }
}
