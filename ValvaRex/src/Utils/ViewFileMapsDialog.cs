/*
 * Shows a cancelable dialog that lists the shared file maps attached to an entity, with a
 * translated placeholder when the list is empty. Tapping an item downloads its content through the
 * web API client on a background task. The content is written into a folder under the public
 * Downloads directory. It is then offered to other apps through a FileProvider content URI with a
 * view intent. While the download runs, the hosting AppForm shows a wait panel, and the panel is
 * removed whatever the outcome.
 */
using Android.App;
using Android.Content;
using Android.OS;
using ValvaRex.Adapters;
using ValvaRex.Base;
using TaltaTor.Core.Base;
using ValvaRex.Core.WebApiClient.IWebApiClientExtensions;
using ValvaRex.Enums.CommonTypes;
using ValvaRex.Enums.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;
using System.IO;
using Android.Net;

namespace ValvaRex.Utils
{
    public class ViewFileMapsDialog : Dialog
    {
        private List<SharedFileMap> _Items;
        private IAdditionalDataEntityType _EntityType;
        private ListView _lstFileMaps;
        private TextView _emptyView;
        private AppForm _AppFormContext;

        public ViewFileMapsDialog(Context context, List<SharedFileMap> items, IAdditionalDataEntityType entityType) : base(context)
        {
            _Items = items;
            _EntityType = entityType;
            // The context must be an AppForm. Any other context makes this cast throw during
            // construction.
            _AppFormContext = (AppForm)context;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            View linkForWorkflowView = LayoutInflater.Inflate(Resource.Layout.tmp_viewFileMaps, null);

            _lstFileMaps = linkForWorkflowView.FindViewById<ListView>(Resource.Id.filemaps_see_lstFileMaps);
            _emptyView = linkForWorkflowView.FindViewById<TextView>(Resource.Id.empty);
            _emptyView.Text = App.Instance.Lang.GetTranslation("No attached files");

            SetContentView(linkForWorkflowView);

            _lstFileMaps.Adapter = new LstCtlViewFileMapsAdapter(this.Context, _Items);
            (_lstFileMaps.Adapter as LstCtlViewFileMapsAdapter).NotifyDataSetChanged();

            _lstFileMaps.EmptyView = _emptyView;
            _lstFileMaps.ItemClick += OnFileMapItemClick;

            //UI
            this.SetCancelable(true);
            this.SetTitle(App.Instance.Lang.GetTranslation("Attached files"));
        }

        /// <summary>
        /// This is an async void event handler, so exceptions must be handled inside it. The catch
        /// blocks below route them to the form.
        /// </summary>
        private async void OnFileMapItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                _AppFormContext.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Please wait loading data"));

                var info = await Task.Run(() =>
                {
                    // Reads the item at the clicked position from the adapter and sends its UiMap
                    // together with the entity type to GetBlob.
                    return App.Instance.WebApiClient.GetBlob(new Tuple<Guid, IAdditionalDataEntityType>((_lstFileMaps.Adapter as LstCtlViewFileMapsAdapter)[e.Position].UiMap, _EntityType));
                });

                var extension = "." + info.Name.Split('.').LastOrDefault();
                var name = info.Name.TrimEnd(extension.ToCharArray());

                // Creates the folder if it does not exist, including any missing parent
                // directories.
                var dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads), "ValvaRex-Temp-Files");
                if (!dir.Exists())
                {
                    dir.Mkdirs();
                }

                // Path.GetFileName drops any directory part of the server-supplied name. The
                // canonical check then throws when the file would resolve outside the folder. For
                // example, the name ".." resolves to the folder's parent.
                var file = new Java.IO.File(dir, Path.GetFileName(info.Name));
                if (file.CanonicalFile.Parent != dir.CanonicalPath)
                {
                    throw new IOException("Invalid file name: " + info.Name);
                }

                // Writes the file on a background thread, overwriting any file with the same name.
                await Task.Run(() =>
                {
                    File.WriteAllBytes(file.Path, info.ContentStream);
                });

                var intent = new Intent();
                intent.SetAction(Intent.ActionView);

                var apkURI = Android.Support.V4.Content.FileProvider.GetUriForFile(this.Context, this.Context.ApplicationContext.PackageName + ".fileprovider", file);
                intent.SetDataAndType(apkURI, info.MimeType);
                // GrantReadUriPermission lets the receiving app read the content URI without
                // storage permission of its own.
                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.GrantReadUriPermission);

                _AppFormContext.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                Base.MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("There is no suitable app to open this file"));
            }
            catch (System.Exception ex)
            {
                _AppFormContext.ManageException(ex);
            }
            finally
            {
                // Runs on success and on every caught failure, so the wait panel never stays on
                // screen.
                _AppFormContext.HideInfoPanel();
            }
        }
    }
}
