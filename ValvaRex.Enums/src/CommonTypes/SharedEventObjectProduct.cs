/*
 * Bundles six SharedEventObject entries for one product line: barcode, description, quantity,
 * unit, product and EoUseful.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedEventObjectProduct
    {
        public SharedEventObject EoBarcode { get; set; }
        public SharedEventObject EoDescription { get; set; }
        public SharedEventObject EoQuantity { get; set; }
        public SharedEventObject EoUnit { get; set; }
        public SharedEventObject EoProduct { get; set; }
        public SharedEventObject EoUseful { get; set; }
    }
}
