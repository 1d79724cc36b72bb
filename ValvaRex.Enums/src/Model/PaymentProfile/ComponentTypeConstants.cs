
/*
 * Holds twelve component type names.
 */
namespace ValvaRex.Enums.Model.PaymentProfile
{
    [EnumGenerate, JavascriptExport]
    public class ComponentTypeConstants
    {
        /// <summary>
        /// These values differ in case and spelling from InputTypesConstants codes, e.g. "Photo"
        /// against "PHOTO", so the two sets cannot be matched by ordinal string equality; only GPS
        /// is identical.
        /// </summary>
        public const string Photo = "Photo";
        public const string Barcode = "Barcode";
        public const string Product = "Product";
        public const string DynamicList = "DynamicList";
        public const string Signature = "Signature";
        public const string Customer = "Customer";
        public const string Category = "Category";
        public const string Printer = "Printer";
        public const string Repeater = "Repeater";
        public const string UserListSearcher = "UserListSearcher";
        public const string UserList = "UserList";
        public const string GPS = "GPS";
    }
}
