/*
 * One event variable value, tied to its event through IdEvent and UiEvent and to a step through
 * IdStep, with PrIndex and PrRow giving its position. The value sits in one of seven typed slots
 * (text, float, date, integer, Guid, byte array, bool) beside the CdValueType string. The customer
 * and product selections reuse the types from SharedAgendaEventObject, but under the property
 * names CustomerSelected and ProductSelected.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedEventObject
    {
        public Guid UiEvent { get; set; }
        public string CdInputType { get; set; }
        public string CdName { get; set; }
        public long IdStep { get; set; }
        public int PrIndex { get; set; }
        public int PrRow { get; set; }
        public bool IsFixedValue { get; set; }
        public string CdVarKey { get; set; }
        public string IdForeignKeySystem { get; set; }
        public string CdValueType { get; set; }
        public string TxValue { get; set; }
        public double? FlValue { get; set; }
        public DateTime? DtValue { get; set; }
        public int? NrValue { get; set; }
        public Guid? UiValue { get; set; }
        public byte[] ImValue { get; set; }
        public bool? BitValue { get; set; }
        public DateTime Created { get; set; }
        public long UpdatedBy { get; set; }
        public DateTime Updated { get; set; }
        public Guid UiSync { get; set; }
        public long Id { get; set; }
        public long IdEvent { get; set; }
        public SharedEventObjectSelectedCustomer CustomerSelected { get; set; }
        public SharedEventObjectSelectedProduct ProductSelected { get; set; }
    }
}
