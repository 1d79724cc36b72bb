/*
 * Key names for event variables, kept as upper-case string constants and marked for both enum
 * generation and JavaScript export.
 */
using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model
{
    [EnumGenerate]
    [JavascriptExport]
    public class TEventVarKeysConstants
    {
        public const string Entity = "ENTITY";
        public const string Product = "PRODUCT";
        /// <summary>
        /// The stored keys drop the Product prefix: ProductQty is written as "QTY" and ProductUm as
        /// "UM". Lookups must use the value, not the member name.
        /// </summary>
        public const string ProductQty = "QTY";
        public const string ProductUm = "UM";
        public const string ProductBarcode = "BARCODE";
        public const string ProductDescription = "DESCRIPTION";
        public const string ProductCode = "CODE";
        public const string Value = "VALUE";
    }

}
