/*
 * Shows a read-only, cancelable dialog with the details of one customer record. The record comes
 * either directly from the caller or by looking it up from a Guid. OnCreate inflates the layout,
 * then looks up every label and value view, fills the translated captions, and finally fills the
 * values. Any field with no data hides both its caption and its value, so only the populated rows
 * take space.
 */
using Android.App;
using Android.Content;
using Android.OS;
using ValvaRex.Utils;
using ValvaRex.Base;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using System;
using Android.Views;
using Android.Widget;

namespace ValvaRex.Utils
{
    public class ViewCustomerDetailsDialog : Dialog
    {
        private EntityRevision _EntityRevision;

        /// <summary>
        /// Resolves the record immediately through EntityRevision.TryGetEntityByUiSync, so the
        /// lookup happens when the dialog is constructed, not when it is shown.
        /// </summary>
        public ViewCustomerDetailsDialog(Context context, Guid entityRevisionGuid) : base(context)
        {
            _EntityRevision = EntityRevision.TryGetEntityByUiSync(entityRevisionGuid);
        }

        /// <summary>
        /// Uses a record the caller already holds, with no lookup.
        /// </summary>
        public ViewCustomerDetailsDialog(Context context, EntityRevision entityRevision) : base(context)
        {
            _EntityRevision = entityRevision;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            View linkForWorkflowView = LayoutInflater.Inflate(Resource.Layout.tmp_viewInfoCustomer, null);

            // Order matters here: InitializeGUIComponents assigns every label and value field, and
            // SetLabels and SetValues write to those fields. Calling either of them first would
            // dereference unassigned views.
            InitializeGUIComponents(linkForWorkflowView);
            SetLabels();
            SetValues();

            // The views are filled before they are attached to the dialog, so the first layout
            // pass already knows which rows are Gone.
            SetContentView(linkForWorkflowView);

            //UI
            this.SetTitle(App.Instance.Lang.GetTranslation("Customer details"));
            this.SetCancelable(true);
        }

        #region *** GUI ***

        /// <summary>
        /// Caption views, one per customer attribute. Each one pairs with the value field of the
        /// same prefix below and is hidden together with it.
        /// </summary>
        private TextView NameLabel;
        private TextView ErpCodeLabel;
        private TextView AddressLabel;
        private TextView CityLabel;
        private TextView ProvinceLabel;
        private TextView CountryLabel;
        private TextView ZipLabel;
        private TextView TaxLabel;
        private TextView VatLabel;
        private TextView PhoneLabel;
        private TextView MobileLabel;
        private TextView MailLabel;
        private TextView FaxLabel;
        private TextView WebSiteLabel;
        private TextView LatitudeLabel;
        private TextView LongitudeLabel;

        /// <summary>
        /// Value views, filled from the record in SetValues.
        /// </summary>
        private TextView NameValue;
        private TextView ErpCodeValue;
        private TextView AddressValue;
        private TextView CityValue;
        private TextView ProvinceValue;
        private TextView CountryValue;
        private TextView ZipValue;
        private TextView TaxValue;
        private TextView VatValue;
        private TextView PhoneValue;
        private TextView MobileValue;
        private TextView MailValue;
        private TextView FaxValue;
        private TextView WebSiteValue;
        private TextView LatitudeValue;
        private TextView LongitudeValue;

        /// <summary>
        /// Looks up all thirty-two text views by their resource ids in the inflated layout. A label
        /// and its value share the same suffix after vicd_lbl or vicd_val.
        /// </summary>
        private void InitializeGUIComponents(View parentView)
        {
            NameLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblName);
            ErpCodeLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblErpCode);
            AddressLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblAddress);
            CityLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblCity);
            ProvinceLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblProvince);
            CountryLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblCountry);
            ZipLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblZip);
            TaxLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblTax);
            VatLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblVat);
            PhoneLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblPhone);
            MobileLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblMobile);
            MailLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblMail);
            FaxLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblFax);
            WebSiteLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblWebSite);
            LatitudeLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblLatitude);
            LongitudeLabel = parentView.FindViewById<TextView>(Resource.Id.vicd_lblLongitude);

            NameValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valName);
            ErpCodeValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valErpCode);
            AddressValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valAddress);
            CityValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valCity);
            ProvinceValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valProvince);
            CountryValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valCountry);
            ZipValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valZip);
            TaxValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valTax);
            VatValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valVat);
            PhoneValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valPhone);
            MobileValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valMobile);
            MailValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valMail);
            FaxValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valFax);
            WebSiteValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valWebSite);
            LatitudeValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valLatitude);
            LongitudeValue = parentView.FindViewById<TextView>(Resource.Id.vicd_valLongitude);
        }

        /// <summary>
        /// Writes each record attribute into its value view. The name row is always shown. Every
        /// other row is shown only when its attribute is present and is hidden otherwise.
        /// </summary>
        private void SetValues()
        {
            // Companies show DsBusinessName. Persons show the last name, then the first name.
            if (!_EntityRevision.IsPerson)
            {
                NameValue.Text = _EntityRevision.DsBusinessName;
            }
            else //person
            {
                // For example, TxLastName "Doe" and TxFirstName "Jane" give "Doe, Jane".
                NameValue.Text = _EntityRevision.TxLastName + ", " + _EntityRevision.TxFirstName;
            }

            // The test is only against null, so an empty string still keeps the row visible with
            // blank text.
            if (_EntityRevision.CdErpCode != null)
            {
                ErpCodeValue.Text = _EntityRevision.CdErpCode;
            }
            else
            {
                // Gone, unlike Invisible, frees the row's space in the layout. For that reason the
                // caption is hidden along with the value.
                ErpCodeValue.Visibility = Android.Views.ViewStates.Gone;
                ErpCodeLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxAddress != null)
            {
                AddressValue.Text = _EntityRevision.TxAddress;
            }
            else
            {
                AddressValue.Visibility = Android.Views.ViewStates.Gone;
                AddressLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxCity != null)
            {
                CityValue.Text = _EntityRevision.TxCity;
            }
            else
            {
                CityValue.Visibility = Android.Views.ViewStates.Gone;
                CityLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxProvince != null)
            {
                ProvinceValue.Text = _EntityRevision.TxProvince;
            }
            else
            {
                ProvinceValue.Visibility = Android.Views.ViewStates.Gone;
                ProvinceLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxCountry != null)
            {
                CountryValue.Text = _EntityRevision.TxCountry;
            }
            else
            {
                CountryValue.Visibility = Android.Views.ViewStates.Gone;
                CountryLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxZip != null)
            {
                ZipValue.Text = _EntityRevision.TxZip;
            }
            else
            {
                ZipValue.Visibility = Android.Views.ViewStates.Gone;
                ZipLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxTaxCode != null)
            {
                TaxValue.Text = _EntityRevision.TxTaxCode;
            }
            else
            {
                TaxValue.Visibility = Android.Views.ViewStates.Gone;
                TaxLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxVatCode != null)
            {
                VatValue.Text = _EntityRevision.TxVatCode;
            }
            else
            {
                VatValue.Visibility = Android.Views.ViewStates.Gone;
                VatLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxPhone1 != null)
            {
                PhoneValue.Text = _EntityRevision.TxPhone1;
            }
            else
            {
                PhoneValue.Visibility = Android.Views.ViewStates.Gone;
                PhoneLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxMobile1 != null)
            {
                MobileValue.Text = _EntityRevision.TxMobile1;
            }
            else
            {
                MobileValue.Visibility = Android.Views.ViewStates.Gone;
                MobileLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxEmail != null)
            {
                MailValue.Text = _EntityRevision.TxEmail;
            }
            else
            {
                MailValue.Visibility = Android.Views.ViewStates.Gone;
                MailLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxFax1 != null)
            {
                FaxValue.Text = _EntityRevision.TxFax1;
            }
            else
            {
                FaxValue.Visibility = Android.Views.ViewStates.Gone;
                FaxLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            if (_EntityRevision.TxWebSite != null)
            {
                WebSiteValue.Text = _EntityRevision.TxWebSite;
            }
            else
            {
                WebSiteValue.Visibility = Android.Views.ViewStates.Gone;
                WebSiteLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            // double.MinValue serves as the no-coordinate marker here, since a double field cannot
            // be null. Any other value, 0 included, is displayed.
            if (_EntityRevision.FlLatitude != double.MinValue)
            {
                // ToString with no arguments uses the current culture, so the decimal separator
                // depends on the device locale.
                LatitudeValue.Text = _EntityRevision.FlLatitude.ToString();
            }
            else
            {
                LatitudeValue.Visibility = Android.Views.ViewStates.Gone;
                LatitudeLabel.Visibility = Android.Views.ViewStates.Gone;
            }

            // Same marker test as latitude. The two coordinates are checked independently, so one
            // can show while the other is hidden.
            if (_EntityRevision.FlLongitude != double.MinValue)
            {
                LongitudeValue.Text = _EntityRevision.FlLongitude.ToString();
            }
            else
            {
                LongitudeValue.Visibility = Android.Views.ViewStates.Gone;
                LongitudeLabel.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Sets translated captions for every row, including rows SetValues will hide afterwards.
        /// </summary>
        private void SetLabels()
        {
            NameLabel.Text = App.Instance.Lang.GetTranslation("Name");
            ErpCodeLabel.Text = App.Instance.Lang.GetTranslation("Erp code");
            AddressLabel.Text = App.Instance.Lang.GetTranslation("Address");
            CityLabel.Text = App.Instance.Lang.GetTranslation("City");
            ProvinceLabel.Text = App.Instance.Lang.GetTranslation("Province");
            CountryLabel.Text = App.Instance.Lang.GetTranslation("Country");
            ZipLabel.Text = App.Instance.Lang.GetTranslation("Zip");
            TaxLabel.Text = App.Instance.Lang.GetTranslation("Tax code");
            VatLabel.Text = App.Instance.Lang.GetTranslation("Vat code");
            PhoneLabel.Text = App.Instance.Lang.GetTranslation("Phone number");
            MobileLabel.Text = App.Instance.Lang.GetTranslation("Mobile number");
            MailLabel.Text = App.Instance.Lang.GetTranslation("Mail address");
            FaxLabel.Text = App.Instance.Lang.GetTranslation("Fax number");
            WebSiteLabel.Text = App.Instance.Lang.GetTranslation("Website address");
            LatitudeLabel.Text = App.Instance.Lang.GetTranslation("Latitude");
            LongitudeLabel.Text = App.Instance.Lang.GetTranslation("Longitude");
        }

        #endregion
    }
}
