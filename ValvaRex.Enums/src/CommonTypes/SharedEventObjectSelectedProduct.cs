/*
 * Product picked for an event object, with code, optional product Guid, barcode, description,
 * nullable quantity and unit string Um.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedEventObjectSelectedProduct
    {
        public string Code { get; set; }
        public Guid? UiProduct { get; set; }
        public string Barcode { get; set; }
        public string Description { get; set; }
        public double? Qty { get; set; }
        public string Um { get; set; }
    }
}
