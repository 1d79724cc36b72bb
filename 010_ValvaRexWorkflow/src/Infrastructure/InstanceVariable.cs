namespace ValvaRex.Workflow.Infrastructure
{
    using System;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Interfaces;

    /// <summary>
    /// A single variable value set during a run. It has the same multi-slot value layout as the
    /// reference record, with the model revision, step, index and key added to identify it.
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
        /// <summary>
        /// The byte array is held by reference, so later changes to the caller's array will show
        /// through this property.
        /// </summary>
        public byte[] ImValue { get; }
        public bool BitValue { get; }

        /// <summary>
        /// There is no validation here. The value type code, not this class, decides which value
        /// slot is meaningful, and the unused slots keep their defaults.
        /// </summary>
        public InstanceVariable(
            Guid uiInstance,
            long idModelRev,
            long idVariable,
            int prIndex,
            long idStep,
            string cdName,
            string cdVarKey,
            string cdValueType,
            string txValue,
            double flValue,
            DateTime dtValue,
            int nrValue,
            Guid uiValue,
            byte[] imValue,
            bool bitValue)
        {
            this.UiInstance = uiInstance;
            this.IdModelRev = idModelRev;
            this.IdVariable = idVariable;
            this.PrIndex = prIndex;
            this.IdStep = idStep;
            this.CdName = cdName;
            this.CdVarKey = cdVarKey;
            this.CdValueType = cdValueType;
            this.TxValue = txValue;
            this.FlValue = flValue;
            this.DtValue = dtValue;
            this.NrValue = nrValue;
            this.UiValue = uiValue;
            this.ImValue = imValue;
            this.BitValue = bitValue;
        }
    }
}
