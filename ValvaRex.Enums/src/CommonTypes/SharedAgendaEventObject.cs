/*
 * One value entry of an agenda event, linked back to its event through IdEvent and ordered by
 * Index. The value sits in one of the typed slots TxValue, NrValue, FlValue or DtValue beside a
 * ValueType string, and optional customer and product selections hang off it.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedAgendaEventObject
    {
        public long Id { get; set; }
        public long IdEvent { get; set; }
        public string IdForeignKeySystem { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public bool FixedValue { get; set; }
        public string ValueType { get; set; }
        public string TxValue { get; set; }
        public int? NrValue { get; set; }
        public double? FlValue { get; set; }
        public DateTime? DtValue { get; set; }
        public SharedEventObjectSelectedCustomer SelectedCustomer { get; set; }
        public SharedEventObjectSelectedProduct SelectedProduct { get; set; }
    }
}
