/*
 * Describes one value carrying a UiEvent: a name, input type, step and position (PrIndex, PrRow),
 * a variable key, and a value held in one of several typed slots next to CdValueType. All sixteen
 * constructor arguments go straight into get-only properties.
 */
using System;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class EventObject : IEventObject
    {
        /// <summary>
        /// Every typed slot is stored whether or not CdValueType names it; the constructor does not
        /// check that only one slot is meaningful, so readers choose the slot themselves.
        /// </summary>
        public EventObject(Guid uiEvent, string cdInputType, string cdName, long idStep, int prIndex, int prRow, bool isFixedValue,
            string cdVarKey, string cdValueType, string txValue, double flValue, DateTime dtValue, int nrValue, Guid uiValue,
            byte[] imValue, bool bitValue)
        {
            UiEvent = uiEvent;
            CdInputType = cdInputType;
            CdName = cdName;
            IdStep = idStep;
            PrIndex = prIndex;
            PrRow = prRow;
            IsFixedValue = isFixedValue;
            CdVarKey = cdVarKey;
            CdValueType = cdValueType;
            TxValue = txValue;
            FlValue = flValue;
            DtValue = dtValue;
            NrValue = nrValue;
            UiValue = uiValue;
            // The array reference is stored, not copied, so later changes the caller makes to that
            // array show through ImValue.
            ImValue = imValue;
            BitValue = bitValue;
        }

        public Guid UiEvent { get; }

        public string CdInputType { get; }

        public string CdName { get; }

        public long IdStep { get; }

        public int PrIndex { get; }

        public int PrRow { get; }

        public bool IsFixedValue { get; }

        public string CdVarKey { get; }

        public string CdValueType { get; }

        public string TxValue { get; }

        public double FlValue { get; }

        public DateTime DtValue { get; }

        public int NrValue { get; }

        public Guid UiValue { get; }

        public byte[] ImValue { get; }

        public bool BitValue { get; }
    }
}
