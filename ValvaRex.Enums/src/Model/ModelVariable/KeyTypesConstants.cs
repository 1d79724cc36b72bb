/*
 * Gathers into one class the key strings that the per-kind classes (list, categories, GPS, sign,
 * image, customer, product and user list searcher) each define on their own, plus repeater and
 * user list keys that appear only here. It holds constants only, with no state, methods or call
 * order. Where a key already exists in a per-kind class, the string here is the same, but the
 * member name can differ: the customer phone key is Phone there and TxPhone1 here. A value change
 * made in one class therefore has to be made in its twin as well.
 */
using System;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Class that supports generic key types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class KeyTypesConstants
    {
        #region BASE
        /// <summary>
        /// One Value member covers the VALUE key of every per-kind class, so this constant alone
        /// cannot tell which kind of variable a key belongs to.
        /// </summary>
        public const string Value = "VALUE";
        /// <summary>
        /// Dsc has the same value as the Description member of the list and categories classes.
        /// </summary>
        public const string Dsc = "DSC";
        #endregion

        #region SignKeyTypes
        /// <summary>
        /// The string matches both SignKeyTypesConstants.Hash and ImageKeyTypesConstants.Hash,
        /// although the region is named only for sign keys.
        /// </summary>
        public const string Hash = "HASH";
        #endregion

        #region GpsKeyTypes
        /// <summary>
        /// LATITUDE and LONGITUDE are also the values of CustomerKeyTypesConstants.Latitude and
        /// Longitude, which the customer region below does not repeat.
        /// </summary>
        public const string Latitude = "LATITUDE";
        public const string Longitude = "LONGITUDE";
        public const string Provider = "PROVIDER";
        public const string Timestamp = "TIMESTAMP";
        #endregion

        #region is custom
        /// <summary>
        /// CD_ERP_CODE is shared by customers and products, so it is defined only once.
        /// </summary>
        public const string CdErpCode = "CD_ERP_CODE";
        #endregion

        #region CustomerKeyTypes
        /// <summary>
        /// Entity has no counterpart in CustomerKeyTypesConstants.
        /// </summary>
        public const string Entity = "ENTITY";
        /// <summary>
        /// Members here keep the type prefix that CustomerKeyTypesConstants drops from its member
        /// names, for example TxFirstName here and FirstName there, both "TX_FIRST_NAME". The
        /// customer ERP code is CdErpCode above.
        /// </summary>
        public const string EntityRevision = "ENTITY_REVISION";
        public const string IsPerson = "IS_PERSON";
        public const string DsBusinessName = "DS_BUSINESS_NAME";
        public const string TxFirstName = "TX_FIRST_NAME";
        public const string TxLastName = "TX_LAST_NAME";
        public const string TxFullName = "TX_FULL_NAME";
        public const string TxPhone1 = "TX_PHONE1";
        public const string TxFax1 = "TX_FAX1";
        public const string TxMobile1 = "TX_MOBILE1";
        public const string TxEMail = "TX_EMAIL";
        public const string TxWebSite = "TX_WEB_SITE";
        public const string TxTaxCode = "TX_TAX_CODE";
        public const string TxVatCode = "TX_VAT_CODE";
        public const string CdStatus = "CD_STATUS";
        public const string TxAddress = "TX_ADDRESS";
        public const string TxZip = "TX_ZIP";
        public const string TxCity = "TX_CITY";
        public const string TxProvince = "TX_PROVINCE";
        public const string TxCountry = "TX_COUNTRY";
        #endregion

        #region Product
        /// <summary>
        /// Product member names match ProductKeyTypesConstants one for one, except its ErpCode,
        /// which is CdErpCode here.
        /// </summary>
        public const string ProductRevision = "PRODUCT_REVISION";
        public const string Barcode = "BARCODE";
        /// <summary>
        /// Description here is "DESCRIPTION", while Dsc above is "DSC", and the two must not be
        /// confused.
        /// </summary>
        public const string Description = "DESCRIPTION";
        public const string Price = "PRICE";
        public const string FullDiscount = "FULLDISCOUNT";
        public const string Discount1 = "DISCOUNT1";
        public const string Discount2 = "DISCOUNT2";
        public const string Discount3 = "DISCOUNT3";
        public const string Discount4 = "DISCOUNT4";
        public const string Discount5 = "DISCOUNT5";
        public const string Qty = "QTY";
        public const string Um = "UM";
        public const string PriceCalculated = "PRICE_CALCULATED";
        public const string FinalDiscount = "FINAL_DISCOUNT";
        public const string Subtotal = "SUBTOTAL";
        public const string Vat = "VAT";
        public const string Total = "TOTAL";
        /// <summary>
        /// Not every plain key has a prefixed twin: PRICE pairs with FL_PRICE and FULLDISCOUNT with
        /// TX_FULLDISCOUNT, while PRODUCT_REVISION, PRICE_CALCULATED, FINAL_DISCOUNT, SUBTOTAL and
        /// TOTAL have none.
        /// </summary>
        public const string CdBarcode = "CD_BARCODE";
        public const string DsDescription = "DS_DESCRIPTION";
        public const string FlPrice = "FL_PRICE";
        public const string TxFullDiscount = "TX_FULLDISCOUNT";
        public const string FlDiscount1 = "FL_DISCOUNT1";
        public const string FlDiscount2 = "FL_DISCOUNT2";
        public const string FlDiscount3 = "FL_DISCOUNT3";
        public const string FlDiscount4 = "FL_DISCOUNT4";
        public const string FlDiscount5 = "FL_DISCOUNT5";
        public const string FlQty = "FL_QTY";
        public const string TxUm = "TX_UM";
        public const string FlVat = "FL_VAT";
        #endregion

        #region ListKeyTypes
        /// <summary>
        /// The list Value and Description keys are already covered by Value and Dsc in the base
        /// region, so only GUID is added here.
        /// </summary>
        public const string Guid = "GUID";
        #endregion

        #region CategoriesKeyTypes
        /// <summary>
        /// "CLASSIFICATION" is the categories key and is distinct from CdClassification
        /// ("CD_CLASSIFICATION") in the user list region.
        /// </summary>
        public const string Classification = "CLASSIFICATION";
        #endregion

        #region RepeaterKeyTypes
        /// <summary>
        /// The repeater keys exist only in this combined class.
        /// </summary>
        public const string UiProduct = "UI_PRODUCT";
        public const string UiEntity = "UI_ENTITY";
        #endregion

        #region UserListSearcherKeyTypes
        /// <summary>
        /// Names and values match UserListSearcherKeyTypesConstants member for member.
        /// </summary>
        public const string UserListCode = "USER_LIST_CODE";
        public const string UserListItemCode = "USER_LIST_ITEM_CODE";

        public const string Text1 = "TEXT1";
        public const string Text2 = "TEXT2";
        public const string Text3 = "TEXT3";
        public const string Numeric1 = "NUMERIC1";
        public const string Numeric2 = "NUMERIC2";
        public const string Numeric3 = "NUMERIC3";
        public const string Integer1 = "INTEGER1";
        public const string Integer2 = "INTEGER2";
        public const string Integer3 = "INTEGER3";
        public const string Date1 = "DATE1";
        public const string Date2 = "DATE2";
        public const string Date3 = "DATE3";
        public const string Bit1 = "BIT1";
        public const string Bit2 = "BIT2";
        public const string Bit3 = "BIT3";

        public const string AvailableItems = "AVAILABLE_ITEMS";
        #endregion

        #region UserListKeyTypes
        /// <summary>
        /// Only this combined class defines the user list keys.
        /// </summary>
        public const string CdCode = "CD_CODE";
        public const string CdCategory = "CD_CATEGORY";
        /// <summary>
        /// This is a fourth description key, along with "DSC", "DESCRIPTION" and "DS_DESCRIPTION",
        /// so the right one depends on which kind of variable is being read.
        /// </summary>
        public const string TxDescription = "TX_DESCRIPTION";
        public const string CdClassification = "CD_CLASSIFICATION";
        /// <summary>
        /// Enabled stores "IS_ENABLED", so the member name and the value differ.
        /// </summary>
        public const string Enabled = "IS_ENABLED";

        #endregion
    }
}
