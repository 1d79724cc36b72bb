/*
 * An Android view that lets a form user pick one row from a configured user list and shows that
 * row's values. It has a label, sixteen typed value rows (a code plus three each of text, numeric,
 * integer, date and bit), a search box and search, clear and barcode buttons. The constructor
 * builds the view, shows and titles the rows and fills them from the view model's current value; a
 * change callback then repeats whichever of those steps a changed property needs. A search, typed
 * or scanned, applies an optional filter formula, counts matches on a background thread, and then
 * either stores a single match in the view model or opens a picker dialog whose choice comes back
 * through a callback. The value boxes are only ever written from the view model's value, never
 * read back.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using TaltaTor.Core.Business;
using TaltaTor.Core.Utils;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Utils;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Utils;
using ValvaRex.Enums.Model.Types;
using ValvaRex.Workflows.Formula;
using TaltaTor.Core.Base;
using ValvaRex.Forms;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Data;
using ValvaRex.Enums.Platform;
using ZXing.Mobile;
using ValvaRex.Workflow.Contracts;
using TaltaTor.Core.Barcode;

namespace ValvaRex.Controls
{
	public class UserListSearcherControl : WorkflowControl
	{
		#region Private attributes

		/// <summary>
		/// Source of everything the control shows and the only place a chosen row is stored;
		/// searches read its list code, visible fields, search field and filter data at the moment
		/// they run.
		/// </summary>
		private readonly IUserListSearcherViewModel _ViewModel;
		/// <summary>
		/// Both ids are passed unchanged to every field lookup and item query, so they scope which
		/// user-list data is read.
		/// </summary>
		private readonly long _IdCenter;
		private readonly long _IdUser;

		/// <summary>
		/// One row container per searchable field; SetVisibility only ever switches these to
		/// Visible.
		/// </summary>
		private LinearLayout _llCode;
		private LinearLayout _llText1;
		private LinearLayout _llText2;
		private LinearLayout _llText3;
		private LinearLayout _llNumeric1;
		private LinearLayout _llNumeric2;
		private LinearLayout _llNumeric3;
		private LinearLayout _llInteger1;
		private LinearLayout _llInteger2;
		private LinearLayout _llInteger3;
		private LinearLayout _llDate1;
		private LinearLayout _llDate2;
		private LinearLayout _llDate3;
		private LinearLayout _llBit1;
		private LinearLayout _llBit2;
		private LinearLayout _llBit3;

		/// <summary>
		/// Captions for the rows; SetFieldsNames fills them from the list's field definitions,
		/// except the code caption, which Initialize sets once.
		/// </summary>
		private TextView _lblCode;
		private TextView _lblText1;
		private TextView _lblText2;
		private TextView _lblText3;
		private TextView _lblNumeric1;
		private TextView _lblNumeric2;
		private TextView _lblNumeric3;
		private TextView _lblInteger1;
		private TextView _lblInteger2;
		private TextView _lblInteger3;
		private TextView _lblDate1;
		private TextView _lblDate2;
		private TextView _lblDate3;
		private TextView _lblBit1;
		private TextView _lblBit2;
		private TextView _lblBit3;

		/// <summary>
		/// Display boxes for the stored value, filled only by BindValues; no code here reads them
		/// back.
		/// </summary>
		private EditText _txtCode;
		private EditText _txtText1;
		private EditText _txtText2;
		private EditText _txtText3;
		private EditText _txtNumeric1;
		private EditText _txtNumeric2;
		private EditText _txtNumeric3;
		private EditText _txtInteger1;
		private EditText _txtInteger2;
		private EditText _txtInteger3;
		private EditText _txtDate1;
		private EditText _txtDate2;
		private EditText _txtDate3;
		private EditText _txtBit1;
		private EditText _txtBit2;
		private EditText _txtBit3;

		/// <summary>
		/// Only _txtSearch is read back; its trimmed text is the search string for both the button
		/// and the barcode paths.
		/// </summary>
		private EditText _txtSearch;
		private ImageButton _btnSearch;
		private ImageButton _btnClean;
		private ImageButton _btnBarcode;

		/// <summary>
		/// Created once in Initialize and reused by every scan, so overlay texts set in BarcodeScan
		/// persist between scans.
		/// </summary>
		private MobileBarcodeScanner _CameraScanner;
		#endregion

		/// <summary>
		/// The call order matters: Initialize assigns every view field the later steps use, so it
		/// must come first. Handlers are attached only after the first bind, so the initial fill
		/// never runs through the change callback.
		/// </summary>
		public UserListSearcherControl(AppForm context, LinearLayout separatorLayout, IUserListSearcherViewModel userListSearcherViewModel, long idCenter, long idUser)
			: base(context, separatorLayout, userListSearcherViewModel.Id)
		{
			_IdCenter = idCenter;
			_IdUser = idUser;
			_ViewModel = userListSearcherViewModel;
			Initialize();
			SetVisibility();
			SetFieldsNames(_ViewModel.CurrentUserList);
			BindValues(_ViewModel.CurrentUserListSearcherValue);
			ManageSearchButton(_ViewModel.AvailableItems);
			SetGui();
			_btnSearch.Click += OnSearchClick;
			_btnClean.Click += OnCleanClick;
			_btnBarcode.Click += OnBarcodeClick;
			// This is an assignment, so it replaces any callback the view model already held
			// rather than adding to it.
			_ViewModel.AsyncPropertyChanged = OnViewModelPropertyChanged;
		}

		private void Initialize()
		{
			// Inflating with attachToRoot false and then calling AddView puts the layout in first,
			// so the separator added next sits below it; the FindViewById calls that follow search
			// this control's own children.
			var view = LayoutInflater.FromContext(Context).Inflate(ValvaRex.Droid.Resource.Layout.UserListSearcherControl, this, false);
			AddView(view);
			AddView(_SeparatorLayout);

			_llCode = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutCode);
			_llText1 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutText1);
			_llText2 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutText2);
			_llText3 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutText3);
			_llNumeric1 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutNumeric1);
			_llNumeric2 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutNumeric2);
			_llNumeric3 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutNumeric3);
			_llInteger1 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutInteger1);
			_llInteger2 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutInteger2);
			_llInteger3 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutInteger3);
			_llDate1 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutDate1);
			_llDate2 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutDate2);
			_llDate3 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutDate3);
			_llBit1 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutBit1);
			_llBit2 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutBit2);
			_llBit3 = FindViewById<LinearLayout>(ValvaRex.Droid.Resource.Id.linLayoutBit3);

			_lblCode = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblCode);
			_lblText1 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblText1);
			_lblText2 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblText2);
			_lblText3 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblText3);
			_lblNumeric1 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblNumeric1);
			_lblNumeric2 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblNumeric2);
			_lblNumeric3 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblNumeric3);
			_lblInteger1 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblInteger1);
			_lblInteger2 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblInteger2);
			_lblInteger3 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblInteger3);
			_lblDate1 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblDate1);
			_lblDate2 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblDate2);
			_lblDate3 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblDate3);
			_lblBit1 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblBit1);
			_lblBit2 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblBit2);
			_lblBit3 = FindViewById<TextView>(ValvaRex.Droid.Resource.Id.lblBit3);

			_txtCode = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtCode);
			_txtText1 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtText1);
			_txtText2 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtText2);
			_txtText3 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtText3);
			_txtNumeric1 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtNumeric1);
			_txtNumeric2 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtNumeric2);
			_txtNumeric3 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtNumeric3);
			_txtInteger1 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtInteger1);
			_txtInteger2 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtInteger2);
			_txtInteger3 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtInteger3);
			_txtDate1 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtDate1);
			_txtDate2 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtDate2);
			_txtDate3 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtDate3);
			_txtBit1 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtBit1);
			_txtBit2 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtBit2);
			_txtBit3 = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtBit3);

			// The caption is a WebView, so the view model's label text goes through SetText on it
			// rather than a TextView.
			var _lblUserListSearcher = FindViewById<WebView>(ValvaRex.Droid.Resource.Id.labelView);
			_lblUserListSearcher.SetText(_ViewModel.LabelText);
			_txtSearch = FindViewById<EditText>(ValvaRex.Droid.Resource.Id.txtSearch);
			_btnSearch = FindViewById<ImageButton>(ValvaRex.Droid.Resource.Id.btnSearch);
			_btnClean = FindViewById<ImageButton>(ValvaRex.Droid.Resource.Id.btnClean);
			_btnBarcode = FindViewById<ImageButton>(ValvaRex.Droid.Resource.Id.btnBarcode);

			// The code row has no entry in SetFieldsNames, so this translated caption is the only
			// one it ever gets.
			_lblCode.Text = "Erp code".translate();

			// A single scanner instance kept for the lifetime of the control.
			_CameraScanner = new MobileBarcodeScanner();
		}

		/// <summary>
		/// Rows whose field never appears in VisibleFields are not touched, so their visibility
		/// stays whatever the layout defined. Listing a field twice only sets Visible twice.
		/// </summary>
		private void SetVisibility()
		{
			foreach (var visibleField in _ViewModel.VisibleFields)
			{
				switch (visibleField)
				{
					case UserListSearcherFields.Code:
						_llCode.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Text1:
						_llText1.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Text2:
						_llText2.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Text3:
						_llText3.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Numeric1:
						_llNumeric1.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Numeric2:
						_llNumeric2.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Numeric3:
						_llNumeric3.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Integer1:
						_llInteger1.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Integer2:
						_llInteger2.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Integer3:
						_llInteger3.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Date1:
						_llDate1.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Date2:
						_llDate2.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Date3:
						_llDate3.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Bit1:
						_llBit1.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Bit2:
						_llBit2.Visibility = ViewStates.Visible;
						break;
					case UserListSearcherFields.Bit3:
						_llBit3.Visibility = ViewStates.Visible;
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Titles each visible row with the user-facing name the list defines for it. Matching is
		/// case-insensitive because both sides are upper-cased. For example, a definition whose
		/// table column differs from Text1's mapped name only in letter case still titles the Text1
		/// row.
		/// </summary>
		private void SetFieldsNames(string userListCode)
		{
			// With no list selected the captions keep their current text; the change callback
			// calls this again once a list code arrives.
			if (string.IsNullOrEmpty(userListCode))
			{
				return;
			}
			// Fetched once per call for the current list and center; each case below searches this
			// result for the definition mapped to its field.
			var infos = UserListField.GetUserListFields(userListCode, _IdCenter);
			var infosNames = infos.Select(n => n.CdFieldTable.ToUpper());

			// A visible field with no matching definition leaves its caption unchanged, possibly
			// still showing a previous list's name. Code falls to default because its caption is
			// fixed.
			foreach (var visibleField in _ViewModel.VisibleFields)
			{
				switch (visibleField)
				{
					case UserListSearcherFields.Text1:
						if (infosNames.Contains(UsersListsFields.Text1.GetValvaRexValue().ToUpper()))
						{
							_lblText1.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Text1.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Text2:
						if (infosNames.Contains(UsersListsFields.Text2.GetValvaRexValue().ToUpper()))
						{
							_lblText2.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Text2.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Text3:
						if (infosNames.Contains(UsersListsFields.Text3.GetValvaRexValue().ToUpper()))
						{
							_lblText3.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Text3.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Numeric1:
						if (infosNames.Contains(UsersListsFields.Numeric1.GetValvaRexValue().ToUpper()))
						{
							_lblNumeric1.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Numeric1.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Numeric2:
						if (infosNames.Contains(UsersListsFields.Numeric2.GetValvaRexValue().ToUpper()))
						{
							_lblNumeric2.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Numeric2.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Numeric3:
						if (infosNames.Contains(UsersListsFields.Numeric3.GetValvaRexValue().ToUpper()))
						{
							_lblNumeric3.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Numeric3.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Integer1:
						if (infosNames.Contains(UsersListsFields.Integer1.GetValvaRexValue().ToUpper()))
						{
							_lblInteger1.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Integer1.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Integer2:
						if (infosNames.Contains(UsersListsFields.Integer2.GetValvaRexValue().ToUpper()))
						{
							_lblInteger2.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Integer2.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Integer3:
						if (infosNames.Contains(UsersListsFields.Integer3.GetValvaRexValue().ToUpper()))
						{
							_lblInteger3.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Integer3.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Date1:
						if (infosNames.Contains(UsersListsFields.Date1.GetValvaRexValue().ToUpper()))
						{
							_lblDate1.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Date1.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Date2:
						if (infosNames.Contains(UsersListsFields.Date2.GetValvaRexValue().ToUpper()))
						{
							_lblDate2.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Date2.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Date3:
						if (infosNames.Contains(UsersListsFields.Date3.GetValvaRexValue().ToUpper()))
						{
							_lblDate3.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Date3.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Bit1:
						if (infosNames.Contains(UsersListsFields.Bit1.GetValvaRexValue().ToUpper()))
						{
							_lblBit1.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Bit1.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Bit2:
						if (infosNames.Contains(UsersListsFields.Bit2.GetValvaRexValue().ToUpper()))
						{
							_lblBit2.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Bit2.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					case UserListSearcherFields.Bit3:
						if (infosNames.Contains(UsersListsFields.Bit3.GetValvaRexValue().ToUpper()))
						{
							_lblBit3.Text = infos.First(n => n.CdFieldTable.ToUpper() == UsersListsFields.Bit3.GetValvaRexValue().ToUpper()).CdFieldUser;
						}
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes every box, visible or not, straight from the value, so the argument must be
		/// non-null; it is dereferenced without a check.
		/// </summary>
		private void BindValues(UserListSearcherValue userListSearcherValue)
		{
			_txtCode.Text = userListSearcherValue.Code;

			_txtText1.Text = userListSearcherValue.Text1;
			_txtText2.Text = userListSearcherValue.Text2;
			_txtText3.Text = userListSearcherValue.Text3;

			// A null numeric, integer or bit gives a null string through ?., so the box shows
			// empty instead of a placeholder.
			_txtNumeric1.Text = userListSearcherValue.Numeric1?.ToString();
			_txtNumeric2.Text = userListSearcherValue.Numeric2?.ToString();
			_txtNumeric3.Text = userListSearcherValue.Numeric3?.ToString();

			_txtInteger1.Text = userListSearcherValue.Integer1?.ToString();
			_txtInteger2.Text = userListSearcherValue.Integer2?.ToString();
			_txtInteger3.Text = userListSearcherValue.Integer3?.ToString();


			// Dates are formatted according to each date field's configured type, which is looked
			// up against the current list.
			_txtDate1.Text = GetDateValueByFieldType(UsersListsFields.Date1.GetValvaRexValue(), userListSearcherValue.Date1);
			_txtDate2.Text = GetDateValueByFieldType(UsersListsFields.Date2.GetValvaRexValue(), userListSearcherValue.Date2);
			_txtDate3.Text = GetDateValueByFieldType(UsersListsFields.Date3.GetValvaRexValue(), userListSearcherValue.Date3);

			_txtBit1.Text = userListSearcherValue.Bit1?.ToString();
			_txtBit2.Text = userListSearcherValue.Bit2?.ToString();
			_txtBit3.Text = userListSearcherValue.Bit3?.ToString();
		}

		/// <summary>
		/// Returns the configured type text for one field of the current list, or null when the
		/// field has no info or no type.
		/// </summary>
		private string GetDateFieldType(string CdField)
		{
			var info = UserListFieldInfo.GetUserListFieldInfo(_IdCenter, _ViewModel.CurrentUserList, CdField);
			return info?.DsFieldType?.ToString();
		}

		/// <summary>
		/// Picks a display format from the field's configured type: Date gives the short date, Time
		/// gives the short time, and Datetime or any unrecognised type gives the full ToString. For
		/// a value whose time is 14:30, a Time field shows only the short-time form of 14:30. All
		/// of these formats depend on the current culture.
		/// </summary>
		private string GetDateValueByFieldType(string CdField, DateTime? value)
		{
			// A null date returns null here, before any lookup, so empty dates cost no field
			// query.
			if (!value.HasValue)
			{
				return value?.ToString();
			}
			var FieldType = GetDateFieldType(CdField);
			var FieldTypeValvaRexValue = FieldType.AsValvaRexValueOrDefault<FieldsUsersLists>();
			switch (FieldTypeValvaRexValue)
			{
				case FieldsUsersLists.Date:
					return value?.ToShortDateString();
				case FieldsUsersLists.Datetime:
					return value?.ToString();
				case FieldsUsersLists.Time:
					return value?.ToShortTimeString();
				default:
					return value?.ToString();
			}
		}

		/// <summary>
		/// The flag comes from the view model's AvailableItems. It enables or disables the search
		/// button and the search box together; the barcode button is left as it is.
		/// </summary>
		private void ManageSearchButton(bool enable)
		{
			_btnSearch.Enabled = enable;
			_txtSearch.Enabled = enable;
		}

		/// <summary>
		/// Each property is checked on its own, not as an else-if chain. All the work is
		/// synchronous, so the returned task is already completed.
		/// </summary>
		private Task OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			if (args.PropertyName == nameof(IUserListSearcherViewModel.CurrentUserList))
			{
				SetFieldsNames(_ViewModel.CurrentUserList);
			}
			if (args.PropertyName == nameof(IUserListSearcherViewModel.CurrentUserListSearcherValue))
			{
				BindValues(_ViewModel.CurrentUserListSearcherValue);
			}
			if (args.PropertyName == nameof(IUserListSearcherViewModel.AvailableItems))
			{
				ManageSearchButton(_ViewModel.AvailableItems);
			}
			// An IsEnabled change re-applies visibility from IsVisible; the view's enabled state
			// is not touched here.
			if (args.PropertyName == nameof(IUserListSearcherViewModel.IsEnabled))
			{
				BindVisibilityFromViewModel();
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Gone, unlike Invisible, also gives up the control's layout space, so a hidden searcher
		/// leaves no gap in the form.
		/// </summary>
		private void SetGui()
		{
			if (_ViewModel.IsVisible)
			{
				Visibility = ViewStates.Visible;
			}
			else
			{
				Visibility = ViewStates.Gone;
			}
		}

		/// <summary>
		/// Kept as a separate entry point for the IsEnabled change; it simply re-runs SetGui.
		/// </summary>
		private void BindVisibilityFromViewModel()
		{
			SetGui();
		}

		/// <summary>
		/// Starts the scan and returns at once, because BarcodeScan is async void.
		/// </summary>
		private void OnBarcodeClick(object sender, EventArgs eventArgs)
		{
			BarcodeScan();
		}

		/// <summary>
		/// async void: the caller cannot await the scan. Any exception from scanning or from
		/// handling the result is shown to the user in a warning dialog.
		/// </summary>
		private async void BarcodeScan()
		{
			// Options are rebuilt on every scan. TryHarder trades speed for more decoding
			// attempts, and native scanning is requested.
			var scanningOptions = new MobileBarcodeScanningOptions
			{
				UseCode39ExtendedMode = false,
				UseNativeScanning = true,
				TryHarder = true,
			};

			// The scanner's default overlay is used, with these two lines as its instructions.
			_CameraScanner.UseCustomOverlay = false;
			_CameraScanner.TopText = "Hold the camera up to the barcode\nAbout 6 inches away";
			_CameraScanner.BottomText = "Wait for the barcode to automatically scan!";
			try
			{
				ZXing.Result barcodeResult = await _CameraScanner.Scan(scanningOptions);
				var scannedResult = new ValvaRexZXingResult(barcodeResult);
				await HandleScanResult(scannedResult);
			}
			catch (Exception ex)
			{
				// The dialog is posted with RunOnUiThread, so it can be shown whatever thread the
				// failure surfaced on.
				var dialogBuilder = new AlertDialog.Builder(_AppFormContext);
				dialogBuilder.SetTitle("Warning".translate());
				dialogBuilder.SetMessage(ex.Message);
				_AppFormContext.RunOnUiThread(() => dialogBuilder.Create().Show());
			}
		}

		/// <summary>
		/// Método para procesar el resultado que se obtiene del scanner.
		/// </summary>
		/// <param name="result">Objeto que contiene el resultado del scanner.</param>
		private async Task HandleScanResult(ValvaRexZXingResult result)
		{
			// An absent result or an empty barcode ends the method silently, with no message.
			if (result != null && !string.IsNullOrEmpty(result.Barcode))
			{
				// Only a barcode that passes its check-digit test reaches the search; otherwise
				// the result object reports the invalid code itself.
				if (result.HasValidCheckdigit)
				{
					// The format name is passed as its enum text along with the decoded data.
					var eventArgs = new BarcodeScannerEventArgs(result.Barcode, result.Result.BarcodeFormat.ToString());
					await OnCameraBarcodeScanAsync(this, eventArgs);
				}
				else
				{
					result.BarCodeInvalidMessage();
				}
			}
		}

		/// <summary>
		/// Runs the same search as OnSearchClick, but with the scanned data as the search string.
		/// </summary>
		public async Task OnCameraBarcodeScanAsync(object sender, BarcodeScannerEventArgs e)
		{
			// The data is written into the box first, so the user sees what was searched and a
			// later button search reuses it. The search string is then read back trimmed.
			_txtSearch.Text = e.Data;
			var searchString = _txtSearch.Text.Trim();

			// Stays null when there is no filter formula, so every clause below reaches the
			// queries as null through ?.
			OnUserListSearcherFilterEventResult resultFormula = null;
			var filterData = _ViewModel.FilterData;
			// The formula runs only when one is set and its ValueType is not None; its result
			// supplies the filter, order and limit clauses used by the count, the single fetch and
			// the dialog.
			if (filterData.UserListItemFilterFormula != null && filterData.UserListItemFilterFormula.ValueType != ImplementationTypes.None)//evaluamos la formula y mapeamos el resultado a una sentencia sql
			{
				var formula = new ValvaRex.Workflows.Formula.Formula(Platform.Android);
				resultFormula = formula.ExecuteUserListSearcherFilterEventExpression(filterData.UserListItemFilterFormula, filterData.DataContainer);
			}
			// Copies the filter data's extra list values into UserListValue objects. The same list
			// goes to the count, to the single fetch and to the dialog, so all three see the same
			// restriction.
			var userListValues = filterData.AdditionalUserListValuesProperties.Select(p => new UserListValue
			{
				CdCode = p.UserListValueCode,
				Text1 = p.Text1,
				Text2 = p.Text2,
				Text3 = p.Text3,
				Integer1 = p.Integer1,
				Integer2 = p.Integer2,
				Integer3 = p.Integer3,
				Numeric1 = p.Numeric1,
				Numeric2 = p.Numeric2,
				Numeric3 = p.Numeric3,
				Date1 = p.Date1,
				Date2 = p.Date2,
				Date3 = p.Date3,
				Bit1 = p.Bit1,
				Bit2 = p.Bit2,
				Bit3 = p.Bit3,
				IsEnabled = p.IsEnabled
			}).ToList();

			long count;
			try
			{
				// Task.Run keeps the database count off the UI thread; the code after the await
				// resumes in the caller's context, where it creates dialogs.
				count = await Task.Run(() => UserListSearcherItem.GetUserListItemsCount(_IdCenter, _IdUser, _ViewModel.CurrentUserList, resultFormula?.FilterClause, resultFormula?.OrderClause, resultFormula?.LimitClause, _ViewModel.VisibleFields, userListValues, _ViewModel.SearchField, searchString));
			}
			catch (Exception)
			{
				// Any failure in the count shows a generic message naming the variable and ends
				// the search. The exception itself is not shown, and no dialog or value change
				// follows.
				var dialogBuilder = new AlertDialog.Builder(_AppFormContext);
				dialogBuilder.SetTitle("Warning".translate());
				dialogBuilder.SetMessage(string.Format("User list searcher {0} has encountered an error filtering its values. Please contact your document designer to fix this issue.".translate(), _ViewModel.VariableName));
				_AppFormContext.RunOnUiThread(() => dialogBuilder.Create().Show());
				return;
			}
			// Only an exact count of one skips the picker. Zero matches, like two or more, opens
			// the dialog.
			if (count == 1)
			{
				//Only one
				var item = await Task.Run(() => UserListSearcherItem.GetUserListItem(_IdCenter, _IdUser, _ViewModel.CurrentUserList, resultFormula?.FilterClause, resultFormula?.OrderClause, resultFormula?.LimitClause, _ViewModel.VisibleFields, userListValues, _ViewModel.SearchField, searchString));
				// The single match is fetched with the same arguments as the count. MinValue in a
				// numeric, integer or date field marks "no value" and becomes null. A bit is kept
				// when it is true or when its field is visible; for example, Bit2 false with Bit2
				// hidden becomes null, while Bit2 false with Bit2 shown stays false. The view
				// model update runs through ManageWorkflowControlException with the form as
				// context.
				await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
				await _ViewModel.SetUserListItemValue(new UserListSearcherValue(
				 item.UserListItemCode,
				 item.Text1,
				 item.Text2,
				 item.Text3,
				 item.Numeric1 != double.MinValue ? item.Numeric1 : (double?)null,
				 item.Numeric2 != double.MinValue ? item.Numeric2 : (double?)null,
				 item.Numeric3 != double.MinValue ? item.Numeric3 : (double?)null,
				 item.Integer1 != int.MinValue ? item.Integer1 : (int?)null,
				 item.Integer2 != int.MinValue ? item.Integer2 : (int?)null,
				 item.Integer3 != int.MinValue ? item.Integer3 : (int?)null,
				 item.Date1 != DateTime.MinValue ? item.Date1 : (DateTime?)null,
				 item.Date2 != DateTime.MinValue ? item.Date2 : (DateTime?)null,
				 item.Date3 != DateTime.MinValue ? item.Date3 : (DateTime?)null,
				 item.Bit1 || _ViewModel.VisibleFields.Any(f => f == UserListSearcherFields.Bit1) ? item.Bit1 : (bool?)null,
				 item.Bit2 || _ViewModel.VisibleFields.Any(f => f == UserListSearcherFields.Bit2) ? item.Bit2 : (bool?)null,
				 item.Bit3 || _ViewModel.VisibleFields.Any(f => f == UserListSearcherFields.Bit3) ? item.Bit3 : (bool?)null
				 )), _AppFormContext);
			}
			else
			{
				//Show dialog
				var d = new SearchUserListItemDialog(_AppFormContext, _IdCenter, _IdUser, _ViewModel.CurrentUserList, resultFormula?.FilterClause, resultFormula?.OrderClause, resultFormula?.LimitClause, userListValues, _ViewModel.VisibleFields, _ViewModel.SearchField, searchString, App.Instance.SQLiteConnection, DialogOkButtonCallback);
				// The dialog gets the same clauses, values, fields and search string as the count,
				// plus the app's SQLite connection. Its choice arrives in DialogOkButtonCallback.
				d.SetTitle("Search".translate());
				// The listener clears the activity's ChoiceAlertDialog on every dismissal, whether
				// or not a row was chosen.
				d.SetOnDismissListener(new UserListSearcherItemDialogOnDismissListener(_AppFormContext as ActivityWorkflow));
				d.Show();
			}
		}

		/// <summary>
		/// Evento producido al pulsar sobre el botón de búsqueda
		/// </summary>
		private async void OnSearchClick(object sender, EventArgs eventArgs)
		{
			// The trimmed box text is the search string, so "  A1 " searches for "A1".
			var searchString = _txtSearch.Text.Trim();

			// Read fresh on each click, so filter changes made since the control was built apply.
			var filterData = _ViewModel.FilterData;
			OnUserListSearcherFilterEventResult resultFormula = null;
			if (filterData.UserListItemFilterFormula != null && filterData.UserListItemFilterFormula.ValueType != ImplementationTypes.None)//evaluamos la formula y mapeamos el resultado a una sentencia sql
			{
				var formula = new ValvaRex.Workflows.Formula.Formula(Platform.Android);
				resultFormula = formula.ExecuteUserListSearcherFilterEventExpression(filterData.UserListItemFilterFormula, filterData.DataContainer);
			}
			var userListValues = filterData.AdditionalUserListValuesProperties.Select(p => new UserListValue
			{
				CdCode = p.UserListValueCode,
				Text1 = p.Text1,
				Text2 = p.Text2,
				Text3 = p.Text3,
				Integer1 = p.Integer1,
				Integer2 = p.Integer2,
				Integer3 = p.Integer3,
				Numeric1 = p.Numeric1,
				Numeric2 = p.Numeric2,
				Numeric3 = p.Numeric3,
				Date1 = p.Date1,
				Date2 = p.Date2,
				Date3 = p.Date3,
				Bit1 = p.Bit1,
				Bit2 = p.Bit2,
				Bit3 = p.Bit3,
				IsEnabled = p.IsEnabled
			}).ToList();

			long count;
			try
			{
				// Same background count and error handling as the barcode path; a failure stops
				// the search after the warning.
				count = await Task.Run(() => UserListSearcherItem.GetUserListItemsCount(_IdCenter, _IdUser, _ViewModel.CurrentUserList, resultFormula?.FilterClause, resultFormula?.OrderClause, resultFormula?.LimitClause, _ViewModel.VisibleFields, userListValues, _ViewModel.SearchField, searchString));
			}
			catch (Exception)
			{
				var dialogBuilder = new AlertDialog.Builder(_AppFormContext);
				dialogBuilder.SetTitle("Warning".translate());
				dialogBuilder.SetMessage(string.Format("User list searcher {0} has encountered an error filtering its values. Please contact your document designer to fix this issue.".translate(), _ViewModel.VariableName));
				_AppFormContext.RunOnUiThread(() => dialogBuilder.Create().Show());
				return;
			}
			// Exactly one match is stored directly; any other count, zero included, opens the
			// picker.
			if (count == 1)
			{
				//Only one
				var item = await Task.Run(() => UserListSearcherItem.GetUserListItem(_IdCenter, _IdUser, _ViewModel.CurrentUserList, resultFormula?.FilterClause, resultFormula?.OrderClause, resultFormula?.LimitClause, _ViewModel.VisibleFields, userListValues, _ViewModel.SearchField, searchString));
				// Same conversion as the barcode path: MinValue sentinels become null, and a false
				// bit becomes null unless its field is visible.
				await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
				 await _ViewModel.SetUserListItemValue(new UserListSearcherValue(
				 item.UserListItemCode,
				 item.Text1,
				 item.Text2,
				 item.Text3,
				 item.Numeric1 != double.MinValue ? item.Numeric1 : (double?)null,
				 item.Numeric2 != double.MinValue ? item.Numeric2 : (double?)null,
				 item.Numeric3 != double.MinValue ? item.Numeric3 : (double?)null,
				 item.Integer1 != int.MinValue ? item.Integer1 : (int?)null,
				 item.Integer2 != int.MinValue ? item.Integer2 : (int?)null,
				 item.Integer3 != int.MinValue ? item.Integer3 : (int?)null,
				 item.Date1 != DateTime.MinValue ? item.Date1 : (DateTime?)null,
				 item.Date2 != DateTime.MinValue ? item.Date2 : (DateTime?)null,
				 item.Date3 != DateTime.MinValue ? item.Date3 : (DateTime?)null,
				 item.Bit1 || _ViewModel.VisibleFields.Any(f => f == UserListSearcherFields.Bit1) ? item.Bit1 : (bool?)null,
				 item.Bit2 || _ViewModel.VisibleFields.Any(f => f == UserListSearcherFields.Bit2) ? item.Bit2 : (bool?)null,
				 item.Bit3 || _ViewModel.VisibleFields.Any(f => f == UserListSearcherFields.Bit3) ? item.Bit3 : (bool?)null
				 )), _AppFormContext);
			}
			else
			{
				//Show dialog
				var d = new SearchUserListItemDialog(_AppFormContext, _IdCenter, _IdUser, _ViewModel.CurrentUserList, resultFormula?.FilterClause, resultFormula?.OrderClause, resultFormula?.LimitClause, userListValues, _ViewModel.VisibleFields, _ViewModel.SearchField, searchString, App.Instance.SQLiteConnection, DialogOkButtonCallback);
				// The dialog runs its own search from the passed arguments and reports the chosen
				// row through DialogOkButtonCallback.
				d.SetTitle("Search".translate());
				d.SetOnDismissListener(new UserListSearcherItemDialogOnDismissListener(_AppFormContext as ActivityWorkflow));
				d.Show();
			}
		}

		/// <summary>
		/// Clears the selection by storing a default value in the view model. The boxes are not
		/// touched here; they change only when the view model reports CurrentUserListSearcherValue
		/// and BindValues runs.
		/// </summary>
		private async void OnCleanClick(object sender, EventArgs eventArgs)
		{
			// The wrapper receives the form context, as in every other value update in this
			// control.
			await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
			await _ViewModel.SetUserListItemValue(new UserListSearcherValue())
			, _AppFormContext);
		}

		/// <summary>
		/// Called by the picker with the chosen row. A null choice, such as no selection, changes
		/// nothing. Sentinel numbers, integers and dates are turned into null, as in the
		/// single-match path.
		/// </summary>
		private async void DialogOkButtonCallback(TaltaTor.Core.SQLNet.UserListSearcherItem chosenItem)
		{
			// Unlike the single-match path, bits are passed as they come, so a false bit on a
			// hidden field stays false rather than becoming null.
			if (chosenItem != null)
			{
				await WorkflowControlExceptionManager.ManageWorkflowControlException(async () =>
				await _ViewModel.SetUserListItemValue(new UserListSearcherValue(chosenItem.UserListItemCode, chosenItem.Text1, chosenItem.Text2, chosenItem.Text3,
				 chosenItem.Numeric1 != double.MinValue ? chosenItem.Numeric1 : (double?)null,
				 chosenItem.Numeric2 != double.MinValue ? chosenItem.Numeric2 : (double?)null,
				 chosenItem.Numeric3 != double.MinValue ? chosenItem.Numeric3 : (double?)null,
				 chosenItem.Integer1 != int.MinValue ? chosenItem.Integer1 : (int?)null,
				 chosenItem.Integer2 != int.MinValue ? chosenItem.Integer2 : (int?)null,
				 chosenItem.Integer3 != int.MinValue ? chosenItem.Integer3 : (int?)null,
				 chosenItem.Date1 != DateTime.MinValue ? chosenItem.Date1 : (DateTime?)null,
				 chosenItem.Date2 != DateTime.MinValue ? chosenItem.Date2 : (DateTime?)null,
				 chosenItem.Date3 != DateTime.MinValue ? chosenItem.Date3 : (DateTime?)null,
				 chosenItem.Bit1, chosenItem.Bit2, chosenItem.Bit3))
				, _AppFormContext);
			}
		}

		/// <summary>
		/// Inherits Java.Lang.Object so that an Android dialog can call this C# listener.
		/// </summary>
		private class UserListSearcherItemDialogOnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
		{
			/// <summary>
			/// Holds the activity whose open-dialog reference is cleared; it is null when the form
			/// is not an ActivityWorkflow.
			/// </summary>
			private ActivityWorkflow _Context;

			public UserListSearcherItemDialogOnDismissListener(ActivityWorkflow context)
			{
				_Context = context;
			}

			/// <summary>
			/// Clearing ChoiceAlertDialog drops the activity's reference to the picker once it
			/// closes.
			/// </summary>
			public void OnDismiss(IDialogInterface dialog)
			{
				_Context.ChoiceAlertDialog = null;
			}
		}
	}
}
