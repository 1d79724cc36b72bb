/*
 * Lets the user take a photo, attach one from the gallery or discard the photo held by the view
 * model, and shows a downsampled preview of it. The constructor builds the buttons and subscribes
 * to AsyncPropertyChanged, but the preview is first drawn only when the owner awaits the public
 * Initialize. The take and pick handlers only call the view model. The preview is redrawn when a
 * CurrentPhotoBytes change arrives through OnViewModelPropertyChanged, which decodes the bytes off
 * the UI thread in two passes: first for size, then at a power-of-two sample rate. Discarding asks
 * for confirmation, then clears both the view model and the preview.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Base;
using ValvaRex.Utils;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.ViewModels;
using Console = System.Console;

namespace ValvaRex.Controls
{
    public class PhotoControl : WorkflowControl
    {

        private Button _TakePhotoButton;
        private Button _PickPhotoButton;
        private Button _ClearPhotoButton;
        private ImageView _PhotoPreviewImageView;


        private readonly IPhotoViewModel _ViewModel;

        /// <summary>
        /// Target preview size; decoding shrinks the image by powers of two while it stays above
        /// this size in both directions.
        /// </summary>
        private const int _PreviewWidth = 300;
        private const int _PreviewHeight = 300;


        public PhotoControl(AppForm appFormContext, LinearLayout separatorLayout, IPhotoViewModel photoViewModel) : base(appFormContext, separatorLayout, photoViewModel.Id)
        {
            this._ViewModel = photoViewModel;

            this.InitializeGui();
            this.SetGui();
        }

        private void InitializeGui()
        {
            Inflate(this._AppFormContext, Resource.Layout.PhotoGui, this);
            this.AddView(this._SeparatorLayout);

            this.FindViewById<Android.Webkit.WebView>(Resource.Id.Label).SetText(_ViewModel.LabelText);

            this._TakePhotoButton = this.FindViewById<Button>(Resource.Id.photoTakePictureButton);
            _TakePhotoButton.Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Take photo");
            this._TakePhotoButton.Click += this.TakePhotoButtonClickCallback;

            this._PickPhotoButton = this.FindViewById<Button>(Resource.Id.photoPickPictureButton);
            _PickPhotoButton.Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Attach photo from gallery");
            this._PickPhotoButton.Click += this.PickPhotoButtonClickCallback;

            this._ClearPhotoButton = this.FindViewById<Button>(Resource.Id.photoClearPictureButton);
            _ClearPhotoButton.Text = TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Discard photo");
            this._ClearPhotoButton.Click += this.ClearPhotoButtonClickCallback;

            this._PhotoPreviewImageView = this.FindViewById<ImageView>(Resource.Id.photoPicturePreview);
            // The preview starts empty; a stored photo appears only after Initialize or a
            // CurrentPhotoBytes change.
            this._PhotoPreviewImageView.SetImageBitmap(null);

            this.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 1f);

            // This is an assignment, not +=, so this handler replaces any delegate set earlier.
            this._ViewModel.AsyncPropertyChanged = this.OnViewModelPropertyChanged;
        }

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


            // Only IsReadOnly decides the buttons' state; an IsEnabled change reruns this method
            // but does not change that state by itself.
            if(_ViewModel.IsReadOnly)
            {
                this.EnableGui(false);
            } 
            else
            {
                this.EnableGui(true);
            }
        }

        private void EnableGui(bool enable)
        {
            this._TakePhotoButton.Enabled = enable;
            this._PickPhotoButton.Enabled = enable;
            this._ClearPhotoButton.Enabled = enable;
            this._PhotoPreviewImageView.Enabled = enable;
        }

        /// <summary>
        /// The wait panel stays up for the whole bind, and the finally block hides it even on the
        /// early return for null bytes.
        /// </summary>
        private async Task BindFromViewModel()
        {
            this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());

            try
            {
                if(_ViewModel.CurrentPhotoBytes == null)
                {
                    ClearPicture();
                    return;
                }

                // Decoding runs on a pool thread that blocks on the async decode through Result. A
                // null bitmap leaves the previous preview in place.
                var bitmap = await Task.Run(() => DecodeSampledBitmapFromFile(_ViewModel.CurrentPhotoBytes, _PreviewWidth, _PreviewHeight).Result);

                if (bitmap != null)
                {
                    this._AppFormContext.RunOnUiThread(() =>
                    {
                        // The image is set on the UI thread because the view may only be changed
                        // there.
                        this._PhotoPreviewImageView.SetImageBitmap(bitmap);
                    });
                        
                }
            }
            catch (Exception ex)
            {
                this._AppFormContext.ManageException(ex);
            }
            finally
            {
                this._AppFormContext.HideInfoPanel();
            }
        }

        private async Task<Bitmap> DecodeSampledBitmapFromFile(byte[] fileBytes, int reqWidth, int reqHeight)
        {
            // With InJustDecodeBounds set, the first decode reads only OutWidth and OutHeight into
            // the options and decodes no pixels.
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            await BitmapFactory.DecodeByteArrayAsync(fileBytes, 0, fileBytes.Length, options);

            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

            options.InJustDecodeBounds = false;
            // The second pass decodes the pixels at the chosen sample size.
            return await BitmapFactory.DecodeByteArrayAsync(fileBytes, 0, fileBytes.Length, options);
        }

        /// <summary>
        /// Returns the largest power of two for which both half dimensions, divided by it, stay
        /// above the request, or 1 if that never holds. For 4000x3000 against 300x300, the halves
        /// are 2000 and 1500. Divisors 1, 2 and 4 pass, but at 8 the height gives 187, so 8 is
        /// returned and the bitmap decodes to about 500x375.
        /// </summary>
        private int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            var height = options.OutHeight;
            var width = options.OutWidth;
            int inSampleSize = 1;

            // Even when one side exceeds the request, the loop needs both halves above it. For
            // example, 500x280 gives halves 250 and 140, so the result is 1.
            if (height > reqHeight || width > reqWidth)
            {
                var halfHeight = (int)height / 2;
                var halfWidth = (int)width / 2;
                while ((halfHeight / inSampleSize) > reqHeight && (halfWidth / inSampleSize) > reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }

        private void ClearPicture()
        {
            this._PhotoPreviewImageView.SetImageBitmap(null);
        }

        private async void TakePhotoButtonClickCallback(object sender, EventArgs e)
        {
            this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());

            try
            {
                // The view model call runs and is waited on a pool thread, so a failure arrives
                // wrapped in an AggregateException and is passed to ManageException.
                await Task.Run(() => this._ViewModel.TakePhoto().Wait());
            }
            catch (Exception ex)
            {
                this._AppFormContext.ManageException(ex);
            }
            finally
            {
                this._AppFormContext.HideInfoPanel();
            }
        }

        private async void PickPhotoButtonClickCallback(object sender, EventArgs e)
        {
            this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());

            try
            {
                await Task.Run(() => this._ViewModel.PickPhoto().Wait());
            }
            catch (Exception ex)
            {
                this._AppFormContext.ManageException(ex);
            }
            finally
            {
                this._AppFormContext.HideInfoPanel();
            }
        }

        private void ClearPhotoButtonClickCallback(object sender, EventArgs e)
        {
            try
            {
                // With no photo, the button does nothing.
                if (this._ViewModel.CurrentPhotoBytes != null)
                {
                    var builder = new AlertDialog.Builder(this._AppFormContext);
                    var alertDialog = builder.Create();

                    // The dialog cannot be cancelled, so it closes only through Yes or No.
                    alertDialog.SetCancelable(false);

                    alertDialog.SetTitle(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Confirm"));
                    alertDialog.SetMessage(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Delete picture?"));

                    alertDialog.SetButton(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("Yes"), (sender2, eventArgs) =>
                    {
                        // Clears both the view model and the preview directly instead of waiting
                        // for a change notification.
                        this._ViewModel.ClearPhoto();
                        this.ClearPicture();
                    });

                    alertDialog.SetButton2(TaltaTor.Core.Base.App.Instance.Lang.GetTranslation("No"), (sender2, eventArgs) => { });

                    alertDialog.Show();
                }
            }
            catch (Exception ex)
            {
                this._AppFormContext.ManageException(ex);
            }
            finally
            {
                this._AppFormContext.HideInfoPanel();
            }
        }

        /// <summary>
        /// Awaits the rebind, so the decode finishes before the returned task completes.
        /// </summary>
        private async Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if(args.PropertyName == nameof(_ViewModel.CurrentPhotoBytes))
            {
                await this.BindFromViewModel();
            }

            if (args.PropertyName == nameof(_ViewModel.IsEnabled))
            {
                this.BindVisibilityFromViewModel();
            }
        }

        private void BindVisibilityFromViewModel()
        {
            this.SetGui();
        }

        /// <summary>
        /// The owner must await this after construction to show a photo that the view model already
        /// holds.
        /// </summary>
        public async Task Initialize()
        {
            await this.BindFromViewModel();
        }
    }
}
