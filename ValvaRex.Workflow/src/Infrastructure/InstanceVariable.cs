/*
 * Holds one variable of a workflow instance as an immutable object. It is keyed by instance, model
 * revision, variable id, index and step, and carries its value in typed slots. All properties are
 * get-only and are assigned once by the constructor.
 */
namespace ValvaRex.Workflow.Infrastructure
{
    using System;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Interfaces;

    /// <summary>
    /// One object has a slot for each value type: text, double, date, int, Guid, byte array and
    /// bool. CdValueType sits beside them, but nothing here reads it to choose or check which slot
    /// is filled.
    /// </summary>
    internal class InstanceVariable : IInstanceVariable, ISaveableDTO
    {
        public Guid UiInstance { get; }
        public long IdModelRev { get; }
        public long IdVariable { get; }
        public int PrIndex { get; }
        public long IdStep { get; }
        public string CdName { get; }
        public string CdVarKey { get; }
        public string CdValueType { get; }
        public string TxValue { get; }
        public double FlValue { get; }
        public DateTime DtValue { get; }
        public int NrValue { get; }
        public Guid UiValue { get; }
        public byte[] ImValue { get; }
        public bool BitValue { get; }

        public InstanceVariable(
            Guid uiInstance,
            long idModelRevision,
            long idVariable,
            int index,
            long idStep,
            string name,
            string key,
            string idValueType,
            string value,
            double valueNumeric,
            DateTime valueDate,
            int valueInteger,
            Guid valueGuid,
            byte[] valueImage,
            bool valueBit)
        {
            this.UiInstance = uiInstance;
            this.IdModelRev = idModelRevision;
            this.IdVariable = idVariable;
            this.PrIndex = index;
            this.IdStep = idStep;
            this.CdName = name;
            this.CdVarKey = key;
            this.CdValueType = idValueType;
            this.TxValue = value;
            this.FlValue = valueNumeric;
            this.DtValue = valueDate;
            this.NrValue = valueInteger;
            this.UiValue = valueGuid;
            // Only the array reference is stored, so later changes the caller makes to that byte
            // array show through ImValue.
            this.ImValue = valueImage;
            this.BitValue = valueBit;
        }
    }
}
