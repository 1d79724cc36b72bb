/*
 * Runs the Android login screen. It builds the form, reads the user name and password from two
 * fields and passes them to a login manager, whose status events update the message label and,
 * once a login finishes, may trigger a post-login clear. After a successful login the user goes to
 * center selection when they have centers, or sees an info alert when they have none. The options
 * menu offers a code-gated database rebuild, a code-gated connection screen and a home-screen
 * shortcut. m_LoggingIn is shared by layout rebuilds and the login flow, and DeleteDB replaces the
 * login manager because it rebuilds the database and settings that manager was built on.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using ValvaRex.Base;
using ValvaRex.Logger;
using ValvaRex.Utils;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Data;
using TaltaTor.Core.Connection;
using TaltaTor.Core.Managers;
using Android.Runtime;
using ValvaRex.Data;
using Rivets;
using System.Net.Sockets;
using Java.Net;
using Com.OneSignal;

namespace ValvaRex
{
	/// <summary>
	/// Declaring orientation and screen-size changes means rotation calls OnConfigurationChanged
	/// instead of recreating the activity. The intent filter lets a browsable link with the
	/// declared scheme and host open this screen.
	/// </summary>
	[Activity(Name = "com.ValvaRex.ValvaRex.LoginForm", Label="^", ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
	[ValvaRex.Utils.BypassLoginOnCrash(false)]
	[IntentFilter(new[] { Intent.ActionView }, DataScheme = "tdoxbanner", DataHost = "login",
	  Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable })]

	public class LoginForm : AppForm
	{
		// True while a login runs. InitLayout reads it so a rotation mid-login keeps the inputs
		// disabled, and DoLogin checks it to skip a second concurrent login.
		bool m_LoggingIn;

		// Copies of the field texts, kept current by TextChanged handlers, so the values survive
		// InitLayout inflating fresh views.
		string username = "";
		string password = "";

		TextView lblUsername;
		TextView lblPassword;
		EditText txtUsername;
		EditText txtPassword;
		TextView lblMessage;
		Button cmdOk;
		TextView lblVersion;

		string msg = "";

		// Saved by OnCreateOptionsMenu so setLoginRunning can toggle items 0 to 2 in the order
		// they were added.
		IMenu menuRef;

		ILoginManager loginManager;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Stop here when the base setup has already decided to finish the activity.
			if (IsFinishing) return;

			// The action bar feature has to be requested before InitLayout sets the content view.
			this.Window.RequestFeature(WindowFeatures.ActionBar);
			// Loaded before InitLayout so that method copies it into the user name field.
			username = TaltaTor.Core.Base.App.Instance.DatabaseSettings.LastUserName;

			InitLayout();
			// An email query parameter from a link overrides the remembered user name, because it
			// is written after InitLayout has filled the field.
			if (Intent.Data != null)
			{
				AppLinkUrl appLink = new AppLinkUrl(Intent.Data.ToString(), Intent.DataString);
				if (appLink != null && appLink.InputQueryParameters.ContainsKey("email") && this.txtUsername != null)
				{
					var email = appLink.InputQueryParameters["email"];
					this.txtUsername.Text = email;
				}
			}

			// Routes the launch intent through the same handler used for intents that arrive
			// later.
			this.OnNewIntent(this.Intent);
			loginManager = new LoginManager(
				App.Instance.Db,
				App.Instance.Synchronizer,
				App.Instance.Device,
				App.Instance.Config,
				App.Instance.DatabaseSettings,
				App.Instance.Lang);

			loginManager.LoginStatusChanged += LoginManager_LoginStatusChanged;
		}

		protected override void OnResume()
		{
			base.OnResume();
		}

		// The manager can raise this off the UI thread, so label updates are posted with
		// RunOnUiThread. On a repeat login a clear runs only if the last clear is older than both
		// the last sync and today's UTC midnight. For example, a clear yesterday at 23:00 and a
		// sync today at 08:00 runs it. A clear today at 01:00 skips it.
		private void LoginManager_LoginStatusChanged(object sender, LoginStatusEventArgs e)
		{
			if (e.status == (LoginStatusEventArgs.Status.PostLogin))
				this.RunOnUiThread(() => { lblMessage.Text = this.Resources.GetText(Resource.String.connesso); });

			if (e.status == (LoginStatusEventArgs.Status.PreLogin))
				this.RunOnUiThread(() => { lblMessage.Text = this.Resources.GetText(Resource.String.login_in_corso); });

			if (e.status == LoginStatusEventArgs.Status.LoginFinished)
			{
				SharedPreferencesUtil.StoreLoggedIn(this, true);

				// A allineare con ValvaRex.Wp/LoginPage.xaml.cs
				if (!e.IsFirstLogin) // Se non è la prima login
				{
					DateTime lastClear = App.Instance.DatabaseSettings.LastPostLoginClear;
					if (lastClear < App.Instance.DatabaseSettings.LastSync)
					{
						if (lastClear < DateTime.UtcNow.Date)
						{
							//lancia Clear
							LoginHelper.PostLoginClear();
						}
						//else ho già fatto un clear di recente
					}
					//else ho già fatto una sincronizzazione o un clear di recente
				}
				//else al caso è la prima login e non devo fare nulla perchè ci pensa già il delete database
			}
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			// The activity is not recreated here, so the layout is inflated again for the new
			// orientation and the handlers are wired to the new views.
			InitLayout();
		}

		void InitLayout()
		{
			try
			{
				// The wait panel is hidden in finally, even when an error was handled.
				ShowInfoPanelWait(MPApp.Instance.Lang.GetTranslation("Please wait loading data"));

				SetContentView(Resource.Layout.login_nonative_form);

				MPApp.Lang.TranslateActivity(this);

				lblUsername = FindViewById<TextView>(Resource.Id.lbl_da_nonative);
				lblPassword = FindViewById<TextView>(Resource.Id.lbl_a_nonative);
				txtUsername = FindViewById<EditText>(Resource.Id.txt_da_nonative);
				txtPassword = FindViewById<EditText>(Resource.Id.txt_a_nonative);
				lblMessage = FindViewById<TextView>(Resource.Id.login_msg_nonative);
				lblMessage.Text = string.Empty;

				Color color = Color.White;
				var lnkSignUp = FindViewById<TextView>(Resource.Id.lblSignUp);
				// LinkMovementMethod is what makes taps on the HTML anchors open them. Without it
				// the text shows but does nothing.
				lnkSignUp.TextFormatted = Html.FromHtml("<a href=\"https://webapp.example/Account/Register?utm_source=app&utm_medium=login_link&utm_campaign=android\" target =\"_top\">" + this.Resources.GetText(Resource.String.signUp) + "</a>");
				lnkSignUp.MovementMethod = LinkMovementMethod.Instance;
				lnkSignUp.SetLinkTextColor(color);
				var lnkPassword = FindViewById<TextView>(Resource.Id.lblForgetPassword);
				lnkPassword.TextFormatted = Html.FromHtml("<a href=\"https://webapp.example/Account/ForgottenPassword\" target=\"_top\">" + this.Resources.GetText(Resource.String.passwordDimenticata) + "</a>");
				lnkPassword.MovementMethod = LinkMovementMethod.Instance;
				lnkPassword.SetLinkTextColor(color);

				// The sign-up link shows only while the local database is not initialized.
				if (App.Instance.DatabaseSettings.IsDbInitialized == true)
				{
					lnkSignUp.Visibility = ViewStates.Gone;
				}
				else
				{
					lnkSignUp.Visibility = ViewStates.Visible;
				}

				txtUsername.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) => { username = this.txtUsername.Text; };
				txtPassword.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) => { password = this.txtPassword.Text; };
				// The Done key on the password keyboard runs the same login as the OK button.
				// These async handlers catch errors themselves, because nothing awaits them.
				txtPassword.EditorAction += async (object sender, TextView.EditorActionEventArgs e) => { try { if (e.ActionId.Equals(ImeAction.Done)) { await DoLogin(); } } catch (Exception ex) { ManageException(ex); } };

				cmdOk = FindViewById<Button>(Resource.Id.button_avanti_nonative);
				lblVersion = FindViewById<TextView>(Resource.Id.lbl_version_nonative);
				cmdOk.Click += async (sender, e) =>
				{
					try
					{
						await DoLogin();
					}
					catch (Exception ex)
					{
						ManageException(ex);
					}
				};

				// Puts the saved values back into the new fields. Setting Text fires TextChanged,
				// which writes the same value back.
				txtUsername.Text = username;
				txtPassword.Text = password;
				// Focus goes to the password field when a previous user name is remembered.
				if (String.IsNullOrEmpty(MPApp.Instance.DatabaseSettings.LastUserName))
					txtUsername.RequestFocus();
				else
					txtPassword.RequestFocus();

				lblVersion.Text = "V." + MPApp.Instance.VersionFullName;

				txtUsername.Enabled = !m_LoggingIn;
				txtPassword.Enabled = !m_LoggingIn;
				cmdOk.Enabled = !m_LoggingIn;
			}
			catch (Exception ex)
			{
				ManageException(ex);
			}
			finally
			{
				HideInfoPanel();
			}
		}

		// Can be called after an await, so each widget change is posted to the UI thread. It needs
		// menuRef from OnCreateOptionsMenu and expects at least three menu items.
		private void setLoginRunning(bool state)
		{
			m_LoggingIn = state;
			RunOnUiThread(() => { txtUsername.Enabled = !state; });
			RunOnUiThread(() => { txtPassword.Enabled = !state; });
			RunOnUiThread(() => { cmdOk.Enabled = !state; });

			if (state == true)
			{
				RunOnUiThread(() => menuRef.GetItem(0).SetEnabled(false));
				RunOnUiThread(() => menuRef.GetItem(1).SetEnabled(false));
				RunOnUiThread(() => menuRef.GetItem(2).SetEnabled(false));
				FindViewById<ProgressBar>(Resource.Id.loginProgressBar).Visibility = ViewStates.Visible;
			}
			else
			{
				RunOnUiThread(() => menuRef.GetItem(0).SetEnabled(true));
				RunOnUiThread(() => menuRef.GetItem(1).SetEnabled(true));
				RunOnUiThread(() => menuRef.GetItem(2).SetEnabled(true));
				FindViewById<ProgressBar>(Resource.Id.loginProgressBar).Visibility = ViewStates.Invisible;

			}
		}

		private async Task DoLogin()
		{
			Android.OS.PowerManager pm = (Android.OS.PowerManager)this.ApplicationContext.GetSystemService(Context.PowerService);
			// A partial wake lock keeps the CPU running during the network login if the screen
			// turns off. It is released in finally.
			Android.OS.PowerManager.WakeLock cpuLock = pm.NewWakeLock(WakeLockFlags.Partial, "LOGINWAKELOCK");
			cpuLock.Acquire();


			try
			{
				#region check for empty user/password
				// The values are trimmed, so whitespace-only input counts as empty.
				string username = txtUsername.Text.Trim();
				if (string.IsNullOrEmpty(username))
				{
					throw new InputException("^ Please enter username and password");
				}

				string password = txtPassword.Text.Trim();
				if (string.IsNullOrEmpty(password))
				{
					throw new InputException("^ Please enter username and password");
				}
				#endregion

				MPApp.Instance.SerilogLogger = new LogEntriesLogger(username);
				#region check for user changed
				// A name other than the remembered one asks for confirmation and returns at once.
				// finally still resets the controls, and choosing Yes rebuilds the database and
				// calls DoLogin again.
				if (!String.IsNullOrEmpty(App.Instance.DatabaseSettings.LastUserName) && username != App.Instance.DatabaseSettings.LastUserName)
				{
					CreateChangingUserDialog();
					return;
				}
				#endregion

				// The flag is set before the await, so a second tap during the login does nothing.
				if (m_LoggingIn == false)
				{
					setLoginRunning(true);
					await loginManager.LoginAsync(username, password, false);

					// Links the push-notification user id to the signed-in user's email.
					OneSignal.Current.SetExternalUserId(App.Instance.AuthenticatedUser.CurrentUser.TxEmail);

					MPApp.Instance.SerilogLogger.Information("Login");


					TryGoToCenterSelectionMenu();
				}
			}
			catch (ArgumentException ex)
			{
				// Errors about the username or password parameter become the same input message as
				// empty fields.
				Exception new_ex = this.ManageArgumentException(ex);
				ManageException(new_ex);
			}
			catch (Exception ex)
			{
				ManageException(ex);
			}
			finally
			{
				// Runs on every path, including after TryGoToCenterSelectionMenu has finished the
				// activity.
				lblMessage.Text = string.Empty;
				cpuLock.Release();
				HideInfoPanel();
				setLoginRunning(false);
			}
		}

		private Exception ManageArgumentException(ArgumentException ex)
		{
			// Only the parameter names "username" and "password" are mapped. Any other name
			// returns the original exception.
			switch (ex.ParamName)
			{
				case "username":
					return new InputException("^ Please enter username and password");
				case "password":
					return new InputException("^ Please enter username and password");
				default:
					return ex;
			}
		}

		// With one or more centers it opens center selection with ClearTop and forwards any
		// notification bundle, flagged for an automatic transition, then finishes the login
		// screen. With zero centers it shows an alert on the UI thread.
		private void TryGoToCenterSelectionMenu()
		{
			int centersCount = App.Instance.AuthenticatedUser.Centers.Count;

			OneSignal.Current.SetExternalUserId(App.Instance.AuthenticatedUser.CurrentUser.TxEmail);

			if (centersCount > 0)
			{
				Intent intent = new Intent(this, typeof(ActivityCenterSelection));
				intent.PutExtra("FromActivity", "Login");
				intent.AddFlags(ActivityFlags.ClearTop);

				if (NotificationBundle != null)
				{
					intent.PutExtra("isNotify", true);
					intent.PutExtra("AutomaticTransition", true);
					intent.PutExtras(NotificationBundle);
				}



				if (SharedPreferencesUtil.GetLastLoggedCenter(this) != long.MinValue) // if the value hasn't been set, doesn't putextra, onResume setting default values
					intent.PutExtra("PresetCenter", SharedPreferencesUtil.GetLastLoggedCenter(this));

				StartActivity(intent);

				Finish();
			}
			else if(centersCount < 1)
			{
				RunOnUiThread(() =>
				{
					AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);
					AlertDialog alert = alertDiag.Create();
					alert.SetTitle("Info");
					string message = ValvaRex.Base.MPApp.Lang.GetTranslation("No Center Available");
					alert.SetMessage(message);
					alert.Show();
				});
			}
		}

		private void CreateChangingUserDialog()
		{
			// The dialog is built on the app's main activity, not on this one. No closes it and
			// does nothing.
			AlertDialog deleteDbDialog = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
			deleteDbDialog.SetTitle(MPApp.Lang.GetTranslation("Confirm"));
			deleteDbDialog.SetMessage(MPApp.Instance.Lang.GetTranslation("You are changing the user. The data will be deleted. Do you want to countinue?"));

			// Setting Dialog Yes Button    
			deleteDbDialog.SetButton(MPApp.Lang.GetTranslation("Yes"), async (sender, eventArgs) =>
			{
				try
				{
					await DeleteDbAndLogin();
				}
				catch (Exception ex) { ManageException(ex); }
			}
			);

			// Setting Dialog No Button    
			deleteDbDialog.SetButton2(MPApp.Lang.GetTranslation("No"), (sender, eventArgs) => { });  //do nothing on no

			// Showing Alert Message
			deleteDbDialog.Show();
		}

		private async Task DeleteDbAndLogin()
		{
			// DeleteDB must run first, because it replaces the loginManager that DoLogin uses.
			DeleteDB();
			await DoLogin();
		}


		#region MENU

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			menuRef = menu;
			// Items are kept in dd, cn and atd so OnOptionsItemSelected can match them, and their
			// order fixes the indexes used in setLoginRunning.
			dd = menu.Add(App.Instance.Lang.GetTranslation("Delete database"));
			cn = menu.Add(App.Instance.Lang.GetTranslation("Configure"));
			atd = menu.Add(App.Instance.Lang.GetTranslation("Add to Home"));
			return true;
		}

		IMenuItem dd, cn, atd;

		// Returns false only when the chosen action threw.
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				if (item.Equals(dd))
				{
					cmdDD_Click();
				}
				if (item.Equals(cn))
				{
					cmdCN_Click();
				}
				if (item.Equals(atd))
				{
					AddShortcut();
				}
			}
			catch (Exception ex)
			{
				ManageException(ex);
				return false;
			}
			return true;
		}

		private void DeleteDB()
		{
			try
			{
				// The database is disconnected, deleted, created and reconnected in that order.
				// Settings, login manager and language manager are then rebuilt on the new
				// database, and the signed-in user is cleared.
				App.Instance.Db.Disconnect();
				App.Instance.Db.DeleteDatabase();
				App.Instance.Db.CreateDatabase();
				App.Instance.Db.Connect();
				App.Instance.DatabaseSettings = new DbSettings(App.Instance.Db);
				// A new manager is needed because the old one holds the replaced settings. It is
				// subscribed again so status updates keep reaching the label.
				loginManager = new LoginManager(
				App.Instance.Db,
				App.Instance.Synchronizer,
				App.Instance.Device,
				App.Instance.Config,
				App.Instance.DatabaseSettings,
				App.Instance.Lang);
				loginManager.LoginStatusChanged += LoginManager_LoginStatusChanged;
				App.Instance.AuthenticatedUser = null;
				App.Instance.Lang = new MPLangManager(App.Instance.Db, "");
			}
			catch (Exception ex)
			{
				MPApp.Instance.ManageException(ex, this);
			}
		}
		#endregion

		#region MENU_EVENTS
		private void cmdDD_Click()
		{
			// AskForm is configured through static fields before Show, so the callbacks set last
			// are the ones that run.
			AskForm.titolo = "Insert the code to delete database";
			AskForm.onOk = cmdDD_OK;
			AskForm.onCancel = AskCancel;
			AskForm.Show(this);
		}

		private void cmdDD_OK(object sender, DialogClickEventArgs e)
		{
			try
			{
				EditText txtCode = ((Dialog)sender).FindViewById<EditText>(Resource.Id.EditText1);
				string text = txtCode.Text;
				// Empty input is ignored without a message.
				if (String.IsNullOrEmpty(text)) return;
				if (!TaltaTor.Core.Utils.Strings.Compare.AreEquals(text, CalculateDDCode()))
				{
					MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("Wrong code"));
					return;
				}
				this.DeleteDB();
				MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("Database recreated"));

			}
			catch (Exception ex)
			{
				ManageException(ex);
			}
		}

		private string CalculateDDCode()
		{
			// On 7 March: 7+3=10, 10%10=0, 10-0=10, giving "0307"+"10" = "030710". On 15 June:
			// 15+6=21, 10-1=9, giving "06159". The suffix runs from 1 to 10, so the code has five
			// or six characters, based on local time.
			int number = DateTime.Now.Day + DateTime.Now.Month;
			number = 10 - (number % 10);
			return DateTime.Now.ToString("MMdd") + number.ToString();
		}

		// Opens this app's system details page. If no activity handles that intent, it falls back
		// to the general apps list.
		private void cmdStartInfoApp()
		{
			string package = ApplicationContext.PackageName;
			try
			{
				Intent intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS");
				intent.SetData(Android.Net.Uri.Parse("package:" + package));
				intent.AddFlags(ActivityFlags.NewTask);
				StartActivity(intent);
			}
			catch (ActivityNotFoundException e)
			{
				e.PrintStackTrace();

				Intent intent = new Intent("android.settings.MANAGE_APPLICATIONS_SETTINGS");
				StartActivity(intent);
			}
		}

		private void cmdCN_Click()
		{
			AskForm.titolo = "Insert the code";
			AskForm.onOk = cmdCN_OK;
			AskForm.onCancel = AskCancel;
			AskForm.Show(this);
		}

		private void cmdCN_OK(object sender, DialogClickEventArgs e)
		{
			EditText txtCode = ((Dialog)sender).FindViewById<EditText>(Resource.Id.EditText1);

			string text = txtCode.Text;
			if (String.IsNullOrEmpty(text)) return;
			// The expected code is today's local month and day, for example "0307" on 7 March. A
			// match opens ConnForm.
			string pwdText = DateTime.Now.ToString("MMdd");
			if (!TaltaTor.Core.Utils.Strings.Compare.AreEquals(text, pwdText))
			{
				MPApp.Instance.Alert(App.Instance.Lang.GetTranslation("Wrong code"));
				return;
			}

			Intent intent = new Intent(this, typeof(ConnForm));
			StartActivity(intent);
		}


		private void AskCancel(object sender, DialogClickEventArgs e)
		{
			return;
		}

		// Asks the launcher by broadcast to add a home-screen shortcut that starts WaitForm. The
		// shortcut is named after the device's product name.
		private void AddShortcut()
		{
			Intent shortcutIntent = new Intent(this, typeof(WaitForm));
			shortcutIntent.SetAction(Intent.ActionMain);

			Android.Content.Intent.ShortcutIconResource iconResource =
				 Android.Content.Intent.ShortcutIconResource.FromContext(this,
				 Resource.Drawable.Icon_Home);

			Intent intent = new Intent();
			intent.PutExtra(Intent.ExtraShortcutIntent, shortcutIntent);
			intent.PutExtra(Intent.ExtraShortcutName, TaltaTor.Core.Base.App.Instance.Device.ProductName);
			intent.PutExtra(Intent.ExtraShortcutIconResource, iconResource);
			intent.SetAction("com.android.launcher.action.INSTALL_SHORTCUT");

			this.SendBroadcast(intent);
		}
		#endregion

		// The first back press arms this flag and shows a toast. The next back press, however much
		// later, exits the app.
		bool bTapForExit;
		public override void OnBackPressed()
		{
			if (bTapForExit)
			{
				bTapForExit = false;
				this.ExitApp();
			}
			else
			{
				bTapForExit = true;
				Toast.MakeText(this, App.Instance.Lang.GetTranslation("Press back again to exit"), ToastLength.Short).Show();
			}
		}

		// Shows the same alert as the zero-center branch, but without posting to the UI thread, so
		// callers must already be on it.
		void ShowNoCenterAvailableAlert()
		{
			AlertDialog.Builder alertDiag = new AlertDialog.Builder(this);
			AlertDialog alert = alertDiag.Create();
			alert.SetTitle("Info");
			string message = ValvaRex.Base.MPApp.Lang.GetTranslation("No Center Available");
			alert.SetMessage(message);
			alert.Show();
		}
	}
}
