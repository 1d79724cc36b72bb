/*
 * Gives human-readable names for input types, using the same field names as InputTypesConstants so
 * a code and its display name can be paired by field.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class that supports input type display names constants.
    /// </summary>
    [JavascriptExport, EnumGenerate]
    public class InputTypesNamesConstants
    {
        public const string Text = "TextBox";
        public const string DateTime = "DateTime Picker";
        /// <summary>
        /// Shares the value "List" with the List field below, so a display name does not lead back
        /// to a single field.
        /// </summary>
        public const string DropDownList = "List";
        public const string Check = "CheckBox";
        public const string Radio = "Radio List";
        public const string Label = "Label";
        public const string Sign = "Signature";
        public const string Customer = "Customer";
        public const string Product = "Product";
        public const string Photo = "Photo Picker";
        public const string GPS = "GPS Position";
        public const string SerialNumber = "Barcode";
        public const string RepeaterFormula = "RepeaterFormula";
        public const string CategoryDropDownList = "Categories List";
        public const string CategoryRadio = "Categories Radio List";
        public const string UserListSearcher = "User List Searcher";
        public const string PdfPreview = "Pdf Preview";
        /// <summary>
        /// List has no counterpart among the InputTypesConstants fields.
        /// </summary>
        public const string List = "List";
    }
}
