/*
 * Lists the short string codes that identify input types; seventeen of these field names also
 * appear in InputTypesNamesConstants with a display name.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    using System;

    /// <summary>
    /// Class that supports input types constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class InputTypesConstants
    {
        public const string Text = "TXT";
        public const string DateTime = "DTP";
        public const string DropDownList = "DDL";
        public const string Check = "CHK";
        public const string Radio = "RADIO";
        public const string Label = "LABEL";
        public const string Sign = "SIGN";
        public const string Customer = "CUSTOMER";
        public const string Product = "PRODUCT";
        public const string Photo = "PHOTO";
        /// <summary>
        /// Same value as ComponentTypeConstants.GPS.
        /// </summary>
        public const string GPS = "GPS";
        public const string SerialNumber = "SN";
        public const string RepeaterFormula = "REPEATER_FORMULA";
        public const string CategoryDropDownList = "CATEGORY_LIST";
        public const string CategoryRadio = "CATEGORY_RADIO";
        public const string UserListSearcher = "USER_LIST_SEARCHER";
        public const string PdfPreview = "PDF_PREVIEW";
        /// <summary>
        /// UserInfo, Email, VideoFile and MultiSelect have no matching entry in
        /// InputTypesNamesConstants, so a lookup by field name finds no display name for them.
        /// </summary>
        public const string UserInfo = "STEPUSERINFO";
        public const string Email = "EMAIL";
        public const string VideoFile = "VIDEO_FILE";
        public const string MultiSelect = "MULTISELECT";
    }
}
