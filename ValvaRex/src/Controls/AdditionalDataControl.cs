/*
 * Shows buttons for the extra data attached to the selected record and opens a viewer dialog for
 * each. The constructors that take an IAdditionalDataObject inflate the layout, hide every button
 * and then follow that object's KeySet and KeyReset events, so buttons appear only while a key is
 * set and only where the object's matching Visible flag allows. Each click handler shows a wait
 * panel on the host AppForm and runs the loading off the UI thread with Task.Run. For products,
 * the key is first resolved through EntityRevision. After the await, the handler builds and shows
 * its dialog, passes errors to the form's ManageException and hides the wait panel in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using ValvaRex.Core.WebApiClient;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;
using ValvaRex.Enums.CommonTypes;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.Xml.AdditionalData;
using ValvaRex.Utils;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Utils.Strings;
using TaltaTor.Core.WorkflowUtils;

namespace ValvaRex.Controls
{
    /// <summary>
    /// Buttons are kept in fields so the visibility methods and click handlers can reach them after
    /// inflation.
    /// </summary>
    public class AdditionalDataControl : LinearLayout
    {
        #region Fields

        private Button _btnAdditionalDataInfos;

        private Button _btnAdditionalDataDetails;

        private Button _btnAdditionalDataCategories;

        private Button _btnAdditionalDataDocuments;
        /// <summary>
        /// Host form used for the wait panel, error handling and dialogs; it is obtained by casting
        /// Context, so the control must be created from an AppForm.
        /// </summary>
        private AppForm _AppFormContext;
        /// <summary>
        /// Supplies the selected key, its entity type and the four visibility flags; its events
        /// drive when the buttons show.
        /// </summary>
        private IAdditionalDataObject _AdditionalDataObject;

        #endregion Fields

        #region Constructors and destructors

        public AdditionalDataControl(Context context) 
            : base(context)
        {
        }

        public AdditionalDataControl(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public AdditionalDataControl(Context context, IAttributeSet attrs, int defStyle) 
            : base(context, attrs, defStyle)
        {
        }
        /// <summary>
        /// Order matters: buttons must be found before SetVisibility and SetGUI touch them, and the
        /// events are hooked only after the buttons start hidden.
        /// </summary>
        public AdditionalDataControl(Context context, IAdditionalDataObject additionalDataObject)
            : base(context)
        {
            this._AdditionalDataObject = additionalDataObject;
            // Throws InvalidCastException when the context is not an AppForm.
            this._AppFormContext = (AppForm)this.Context;
            this.InitUIComponents();
            this.SetVisibility();
            // Starts with every button Gone until a key is set, overriding what SetVisibility just
            // applied.
            this.SetGUI(false);
            this._AdditionalDataObject.KeySet += this.AdditionalDataObjectKeySetCallback;
            this._AdditionalDataObject.KeyReset += this.AdditionalDataObjectKeyResetCallback;
        }

        public AdditionalDataControl(Context context, IAttributeSet attrs, IAdditionalDataObject additionalDataObject)
            : base(context, attrs)
        {
            this._AdditionalDataObject = additionalDataObject;
            this._AppFormContext = (AppForm)this.Context;
            this.InitUIComponents();
            this.SetVisibility();
            this.SetGUI(false);
            this._AdditionalDataObject.KeySet += this.AdditionalDataObjectKeySetCallback;
            this._AdditionalDataObject.KeyReset += this.AdditionalDataObjectKeyResetCallback;
        }

        public AdditionalDataControl(Context context, IAttributeSet attrs, int defStyle, IAdditionalDataObject additionalDataObject)
            : base(context, attrs, defStyle)
        {
            this._AdditionalDataObject = additionalDataObject;
            this._AppFormContext = (AppForm)this.Context;
            this.InitUIComponents();
            this.SetVisibility();
            this.SetGUI(false);
            this._AdditionalDataObject.KeySet += this.AdditionalDataObjectKeySetCallback;
            this._AdditionalDataObject.KeyReset += this.AdditionalDataObjectKeyResetCallback;
        }
        #endregion Constructors and destructors

        #region Methods

        private void InitUIComponents()
        {
            // inflate layout
            Inflate(Context, Resource.Layout.Control_AdditionalData, this);

            this._btnAdditionalDataCategories = FindViewById<Button>(Resource.Id.btnAdditionalDataCategories);
            this._btnAdditionalDataDetails = FindViewById<Button>(Resource.Id.btnAdditionalDataDetails);
            this._btnAdditionalDataInfos = FindViewById<Button>(Resource.Id.btnAdditionalDataInfos);
            this._btnAdditionalDataDocuments = FindViewById<Button>(Resource.Id.btnAdditionalDataDocuments);

            // Button labels come from the app's translation service, keyed by English text.
            this._btnAdditionalDataCategories.Text = App.Instance.Lang.GetTranslation( "Categories");
            this._btnAdditionalDataDetails.Text = App.Instance.Lang.GetTranslation( "Details");
            this._btnAdditionalDataInfos.Text = App.Instance.Lang.GetTranslation( "Infos");
            this._btnAdditionalDataDocuments.Text = App.Instance.Lang.GetTranslation("Documents");

            this._btnAdditionalDataCategories.Click += this.ViewAdditionalDataCategories;
            this._btnAdditionalDataDetails.Click += this.ViewAdditionalDataDetails;
            this._btnAdditionalDataInfos.Click += this.ViewAdditionalData;
            this._btnAdditionalDataDocuments.Click += this.ViewFileMaps;
        }
        /// <summary>
        /// Applies only the object's flags, ignoring whether a key is set.
        /// </summary>
        private void SetVisibility()
        {
            this._btnAdditionalDataDetails.Visibility = this._AdditionalDataObject.DetailsVisible ? ViewStates.Visible : ViewStates.Gone;
            this._btnAdditionalDataInfos.Visibility = this._AdditionalDataObject.InfosVisible ? ViewStates.Visible : ViewStates.Gone;
            this._btnAdditionalDataCategories.Visibility = this._AdditionalDataObject.CategoriesVisible ? ViewStates.Visible : ViewStates.Gone;
            this._btnAdditionalDataDocuments.Visibility = this._AdditionalDataObject.DocumentsVisible ? ViewStates.Visible : ViewStates.Gone;
        }
        /// <summary>
        /// A button shows only when enable and its flag are both true; for example, InfosVisible
        /// true with enable false gives Gone, which also frees its layout space.
        /// </summary>
        private void SetGUI(bool enable)
        {
            this._btnAdditionalDataInfos.Visibility = enable && this._AdditionalDataObject.InfosVisible ? ViewStates.Visible : ViewStates.Gone;
            this._btnAdditionalDataDetails.Visibility = enable && this._AdditionalDataObject.DetailsVisible ? ViewStates.Visible : ViewStates.Gone;
            this._btnAdditionalDataCategories.Visibility = enable && this._AdditionalDataObject.CategoriesVisible ? ViewStates.Visible : ViewStates.Gone;
            this._btnAdditionalDataDocuments.Visibility = enable && this._AdditionalDataObject.DocumentsVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// A key was set, so every button the object allows becomes visible.
        /// </summary>
        private void AdditionalDataObjectKeySetCallback(object sender, EventArgs e)
        {
            this.SetGUI(true);
        }

        /// <summary>
        /// The key was cleared, so all buttons are hidden.
        /// </summary>
        private void AdditionalDataObjectKeyResetCallback(object sender, EventArgs e)
        {
            this.SetGUI(false);
        }

        /// <summary>
        /// Loads the classifications for the current key and shows them in a categories dialog.
        /// </summary>
        private async void ViewAdditionalDataCategories(object sender, EventArgs e)
        {
            List<Classification> items = null;
            try
            {
                this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());
                // Value throws when no key is set; the exception is caught below and handled by
                // the form.
                Guid keyValue = this._AdditionalDataObject.KeyGuid.Value;
                // A product key is swapped for the UiEntity of its EntityRevision before querying.
                if (_AdditionalDataObject.EntityType == IAdditionalDataEntityType.Product)
                {
                    EntityRevision entityRevision = await Task.Run(() => EntityRevision.TryGetEntityByUiSync(keyValue));
                    keyValue = entityRevision.UiEntity;
                }
                await Task.Run(() =>
                {
                // Assigned inside the worker lambda and read only after the await completes.
                items = Classification.GetClassificationsFromKey(keyValue, _AdditionalDataObject.EntityType);
                });
            }
            catch (Exception ex)
            {
                _AppFormContext.ManageException(ex);
                return;
            }
            finally
            {
                this._AppFormContext.HideInfoPanel();
            }

            ViewCategoriesDialog classificationDialog = new ViewCategoriesDialog(this.Context, items);
            classificationDialog.Show();
        }
        /// <summary>
        /// Acts only for products; for other entity types the click shows no panel or dialog, and
        /// the finally block still runs.
        /// </summary>
        private async void ViewAdditionalDataDetails(object sender, EventArgs e)
        {
            try
            {
                if (_AdditionalDataObject.EntityType == IAdditionalDataEntityType.Product)
                {
                    this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());
                    EntityRevision entityRevision = null;
                    // The revision is looked up on a worker thread and handed whole to the details
                    // dialog.
                    await Task.Run(() => entityRevision = EntityRevision.TryGetEntityByUiSync(this._AdditionalDataObject.KeyGuid.Value));
                    ViewCustomerDetailsDialog additionalDataViewDialog = new ViewCustomerDetailsDialog(this.Context, entityRevision);
                    additionalDataViewDialog.Show();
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
        /// Lists the stored files for the key through the web API and shows them in a file-map
        /// dialog.
        /// </summary>
        private async void ViewFileMaps(object sender, EventArgs e)
        {
            try
            {
                this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());
                List<SharedFileMap> fileMaps = null;
                Guid keyValue = this._AdditionalDataObject.KeyGuid.Value;
                if (_AdditionalDataObject.EntityType == IAdditionalDataEntityType.Product)
                {
                    EntityRevision entityRevision = await Task.Run(() => EntityRevision.TryGetEntityByUiSync(keyValue));
                    keyValue = entityRevision.UiEntity;
                }
                await Task.Run(() =>
                {
                    // The key and the entity type travel together as one tuple argument.
                    var blobs = App.Instance.WebApiClient.ListBlobs(new Tuple<Guid, IAdditionalDataEntityType>(keyValue, this._AdditionalDataObject.EntityType));
                    fileMaps = blobs;
                });
                // Hidden before the dialog opens so the panel does not sit over it; the finally
                // block calls it again harmlessly on this path.
                this._AppFormContext.HideInfoPanel();
                ViewFileMapsDialog fileMapsDialog = new ViewFileMapsDialog(this.Context, fileMaps, this._AdditionalDataObject.EntityType);
                fileMapsDialog.Show();

            }
            catch (AggregateException ex)
            {
                // Only the first inner exception is passed on; any others are dropped.
                this._AppFormContext.ManageException(ex.InnerExceptions.FirstOrDefault());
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
        /// Fetches the record's XML attachment, deserializes it into AdditionalData and shows its
        /// children, or warns when there is none.
        /// </summary>
        private async void ViewAdditionalData(object sender, EventArgs e)
        {
            try
            {
                this._AppFormContext.ShowInfoPanelWait("Please wait loading data".translate());
                SharedAdditionalData data = null;
                // Built before the await, on the UI thread, and used only after the download.
                XmlSerializer serializer = new XmlSerializer(typeof(AdditionalData));
                Guid keyValue = this._AdditionalDataObject.KeyGuid.Value;
                if (_AdditionalDataObject.EntityType == IAdditionalDataEntityType.Product)
                {
                    EntityRevision entityRevision = await Task.Run(() => EntityRevision.TryGetEntityByUiSync(keyValue));
                    keyValue = entityRevision.UiEntity;
                }
                await Task.Run(() => data = App.Instance.WebApiClient.GetXmlAttachment(new Tuple<Guid, IAdditionalDataEntityType>(keyValue, this._AdditionalDataObject.EntityType)));

                AdditionalData additionalData = null;
                // Both a missing attachment and an empty XmlData string lead to the warning
                // branch.
                if (data != null && !string.IsNullOrEmpty(data.XmlData))
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        // The text is written into a memory stream so an XmlReader with custom
                        // settings can parse it.
                        using (System.IO.StreamWriter xmlWriter = new System.IO.StreamWriter(ms))
                        {
                            xmlWriter.Write(data.XmlData);
                            // Flush pushes the buffered text into the stream, and rewinding to 0
                            // lets the reader start at the first byte; without these the reader
                            // would see an empty or partial document.
                            xmlWriter.Flush();
                            ms.Position = 0;
                            // DTDs are refused and no resolver is set, so a document that declares
                            // a DTD makes parsing throw, and that exception goes to the general
                            // catch.
                            XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                            using (XmlReader xmlReader = XmlReader.Create(ms, readerSettings))
                            {
                                additionalData = serializer.Deserialize(xmlReader) as AdditionalData;
                            }
                        }
                    }
                    // The dialog receives the parsed child entries and the attachment's
                    // description text.
                    ViewAdditionalDataDialog additionalDataViewDialog = new ViewAdditionalDataDialog(this._AppFormContext, additionalData.Children, data.Description);
                    additionalDataViewDialog.Show();
                }
                else
                {
                    // Warning dialog that the user can dismiss with back or by tapping outside it.
                    AlertDialog.Builder message = new AlertDialog.Builder(this._AppFormContext);
                    message.SetMessage(App.Instance.Lang.GetTranslation("There is no additional data related"));
                    message.SetTitle(App.Instance.Lang.GetTranslation("Warning"));
                    message.SetCancelable(true);
                    message.Create().Show();
                }
            }
            catch (AggregateException ex)
            {
                // As in ViewFileMaps, only the first inner exception reaches the form.
                this._AppFormContext.ManageException(ex.InnerExceptions.FirstOrDefault());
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
        #endregion Methods
    }
}
