/*
 * Shows the current connection and logging settings in text fields and spinners, and writes the
 * edited values to config2.xml in the app's files directory. OnCreate binds the views and adapters
 * first, then LoadSettings maps the stored values onto them. A successful save and a confirmed
 * delete both end in GoToLogin, which reloads the config and opens LoginForm. If the server
 * address changes, the local database is rebuilt before the file is written.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;

using ValvaRex.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Logging;
using Android.Database.Sqlite;
using Android.Net.Wifi;
using Android.Database;

namespace ValvaRex
{
    /// <summary>
    /// NoHistory removes this screen from the back stack once the user leaves it.
    /// </summary>
    [Activity(Label = "^ConnForm", Name = "com.ValvaRex.ValvaRex.ConnForm", NoHistory = true)]
    public class ConnForm : Android.Support.V7.App.AppCompatActivity
    {
        EditText txtConnFormPub;
        EditText txtConnFormCert;
        Spinner cmbLogType;
        Spinner cmbSyncLogLevel;
        Spinner cmbConnLogLevel;
        Spinner cmbPDALogLevel;
        EditText txtConnFormSyncTimeout;
        Button btnConnFormSave;
        Button btnConnFormDelete;

        /// <summary>
        /// The position of each item in these lists is its spinner position, so LoadSettings can
        /// turn a stored value into a selection with FindIndex.
        /// </summary>
        List<string> LogTypeItems;
        List<int> LogLevel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must be set before FindViewById and TranslateActivity, or every lookup
            // below returns null.
            SetContentView(Resource.Layout.ConnForm);

            MPApp.Lang.TranslateActivity(this);

            txtConnFormPub = FindViewById<EditText>(Resource.Id.txtConnFormPub);
            cmbLogType = FindViewById<Spinner>(Resource.Id.cmbLogType);
            cmbSyncLogLevel = FindViewById<Spinner>(Resource.Id.cmbSyncLogLevel);
            cmbConnLogLevel = FindViewById<Spinner>(Resource.Id.cmbConnLogLevel);
            cmbPDALogLevel = FindViewById<Spinner>(Resource.Id.cmbPDALogLevel);
            txtConnFormSyncTimeout = FindViewById<EditText>(Resource.Id.txtConnFormSyncTimeout);

            btnConnFormSave = FindViewById<Button>(Resource.Id.btnConnFormSave);
            btnConnFormSave.Click += delegate
            {
                SaveSettings();
            };
            btnConnFormDelete = FindViewById<Button>(Resource.Id.btnConnFormDelete);
            // Deleting is only possible when a local config file already exists.
            if (File.Exists(AppConstants.FilesDir + "config2.xml"))
            {
                btnConnFormDelete.Enabled = true;
                btnConnFormDelete.Click += delegate
                {
                    DeleteButtonClick();
                };
            }
            else
            {
                btnConnFormDelete.Enabled = false;
            }
            // The list order fixes the spinner order. The stored LoggerType string must equal one
            // of these enum names to be selected: "File" selects position 1.
            LogTypeItems = new List<string>
            {
                LoggerType.DatabaseAndFile.ToString(),
                LoggerType.File.ToString(),
                LoggerType.DB.ToString()
            };
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, LogTypeItems);
            cmbLogType.Adapter = adapter;

            // Log levels 0 to 3; one adapter is shared by all three level spinners.
            LogLevel = new List<int> { 0, 1, 2, 3 };
            // The spinners display each int through its ToString, so position 2 shows "2".
            ArrayAdapter<int> logLevelAdapter = new ArrayAdapter<int>(this, Android.Resource.Layout.SimpleSpinnerItem, LogLevel);
            cmbSyncLogLevel.Adapter = logLevelAdapter;
            cmbConnLogLevel.Adapter = logLevelAdapter;
            cmbPDALogLevel.Adapter = logLevelAdapter;

            // LoadSettings runs last because SetSelection needs the adapters set above.
            LoadSettings();
        }

        void LoadSettings()
        {
            txtConnFormPub.Text = MPApp.Instance.Config.ServerIpPub;
            // FindIndex returns -1 when a stored value is not in the list.
            cmbLogType.SetSelection(LogTypeItems.FindIndex(i => i == MPApp.Instance.Config.LoggerType));
            cmbSyncLogLevel.SetSelection(LogLevel.FindIndex(i => i == MPApp.Instance.Config.SyncLogLevel));
            cmbConnLogLevel.SetSelection(LogLevel.FindIndex(i => i == MPApp.Instance.Config.ConnLogLevel));
            cmbPDALogLevel.SetSelection(LogLevel.FindIndex(i => i == MPApp.Instance.Config.PdaLogLevel));
            // The timeout is shown as text, and SaveSettings writes back whatever text is in the
            // field without parsing it.
            txtConnFormSyncTimeout.Text = MPApp.Instance.Config.SyncRequestTimeoutSeconds.ToString();
        }

        void SaveSettings()
        {

            // Path.Combine adds a separator only if FilesDir does not already end with one.
            string ConfigPath = System.IO.Path.Combine(AppConstants.FilesDir, "config2.xml");

            SettingList config = new SettingList();

            // A changed server address drops and recreates the local database, so data from the
            // old server is lost; settings and language are rebound to the new database.
            if (txtConnFormPub.Text != MPApp.Instance.Config.ServerIpPub)
            {
                try
                {
                    // The order matters: disconnect before deleting, and create before connecting.
                    // DbSettings and the language manager are then built on the new connection.
                    App.Instance.Db.Disconnect();
                    App.Instance.Db.DeleteDatabase();
                    App.Instance.Db.CreateDatabase();
                    App.Instance.Db.Connect();
                    App.Instance.DatabaseSettings = new DbSettings(App.Instance.Db);
                    App.Instance.Lang = new Data.MPLangManager(App.Instance.Db, "");
                }
                catch (Exception ex)
                {
                    // When the rebuild fails, nothing is written to the file, and the screen stays
                    // open.
                    MPApp.Instance.ManageException(ex, this);
                    return;
                }
            }
            config.SetValue("SERVER_IP_PUB", txtConnFormPub.Text);
            config.SetValue("SYNC_REQUEST_TIMEOUT", txtConnFormSyncTimeout.Text);
            // Every value is stored as its string form, so log level 3 is saved as "3" and the
            // type as its enum name.
            config.SetValue("LOGGER_TYPE", cmbLogType.SelectedItem.ToString());
            config.SetValue("SYNC_LOG_LEVEL", cmbSyncLogLevel.SelectedItem.ToString());
            config.SetValue("CONN_LOG_LEVEL", cmbConnLogLevel.SelectedItem.ToString());
            config.SetValue("PDA_LOG_LEVEL", cmbPDALogLevel.SelectedItem.ToString());

            // The file is deleted first so the save starts from an empty file holding only these
            // six keys.
            if (File.Exists(ConfigPath)) File.Delete(ConfigPath);
            config.SaveToFile(ConfigPath);

            GoToLogin();


        }

        void DeleteButtonClick()
        {
            Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
            alert.SetTitle(MPApp.Lang.GetTranslation("Confirm"));
            alert.SetMessage(MPApp.Instance.Lang.GetTranslation("Delete current config file?"));
            // SetButton is the positive button and runs DeleteSettings. The negative button only
            // closes the dialog.
            alert.SetButton(MPApp.Instance.Lang.GetTranslation("Yes"), DeleteSettings);
            alert.SetButton2(MPApp.Instance.Lang.GetTranslation("No"), delegate { return; });
            alert.Show();
        }

        void DeleteSettings(object sender, EventArgs e)
        {
            // The file is deleted only if it exists, and GoToLogin runs either way.
            if (File.Exists(AppConstants.FilesDir + "config2.xml")) File.Delete(AppConstants.FilesDir + "config2.xml");
            GoToLogin();

        }

        void GoToLogin()
        {
            // Config is reloaded before login so the new or deleted file takes effect.
            MPApp.Instance.Config.LoadConfig();
            var intent = new Intent(this, typeof(LoginForm));
            // ClearTop removes any activities above an existing LoginForm in the task; because of
            // NoHistory, this screen is not kept either way.
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
        }
    }
}
