/*
 * Holds one typed value together with the keys that place it: an instance Guid, a model revision,
 * a variable, a step, an index and a row. The value is spread over seven slots of different types,
 * from text to a byte array and a flag. The class attribute names the WFL14_INSTANCES_VARIABLES
 * table, and each property names its column. All properties are getter-only, so an instance never
 * changes after construction.
 */
using System;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    [TableMapping("WFL14_INSTANCES_VARIABLES")]
    public class InstanceVariable : IInstanceVariable, ISaveableDTO
    {
        /// <summary>
        /// Stores every argument as given. CdValueType is not read here, so all seven typed slots
        /// from TxValue to BitValue keep whatever the caller passed. PrRow is the fifth argument,
        /// although its property is declared last.
        /// </summary>
        public InstanceVariable(Guid uiInstance, long idModelRev, long idVariable, int prIndex, int prRow, long idStep, string cdName, string cdVarKey, string cdValueType, string txValue, double flValue, DateTime dtValue, int nrValue, Guid uiValue, byte[] imValue, bool bitValue)
        {
            UiInstance = uiInstance;
            IdModelRev = idModelRev;
            IdVariable = idVariable;
            PrIndex = prIndex;
            PrRow = prRow;
            IdStep = idStep;
            CdName = cdName;
            CdVarKey = cdVarKey;
            CdValueType = cdValueType;
            TxValue = txValue;
            FlValue = flValue;
            DtValue = dtValue;
            NrValue = nrValue;
            UiValue = uiValue;
            ImValue = imValue;
            BitValue = bitValue;
        }

        [FieldMapping("UI_INSTANCE")]
        public Guid UiInstance { get; }

        [FieldMapping("ID_MODEL_REV")]
        public long IdModelRev { get; }

        [FieldMapping("ID_VARIABLE")]
        public long IdVariable { get; }

        [FieldMapping("PR_INDEX")]
        public int PrIndex { get; }

        [FieldMapping("ID_STEP")]
        public long IdStep { get; }

        [FieldMapping("CD_NAME")]
        public string CdName { get; }

        [FieldMapping("CD_VAR_KEY")]
        public string CdVarKey { get; }

        [FieldMapping("CD_VALUE_TYPE")]
        public string CdValueType { get; }

        [FieldMapping("TX_VALUE")]
        public string TxValue { get; }

        [FieldMapping("FL_VALUE")]
        public double FlValue { get; }

        [FieldMapping("DT_VALUE")]
        public DateTime DtValue { get; }

        [FieldMapping("NR_VALUE")]
        public int NrValue { get; }

        [FieldMapping("UI_VALUE")]
        public Guid UiValue { get; }

        /// <summary>
        /// The array is kept by reference, so changes the caller makes to it afterward show through
        /// this getter-only property.
        /// </summary>
        [FieldMapping("IM_VALUE")]
        public byte[] ImValue { get; }


        [FieldMapping("BIT_VALUE")]
        public bool BitValue { get; }

        /// <summary>
        /// Declared last but mapped like the rest, so every one of the sixteen properties names a
        /// column.
        /// </summary>
        [FieldMapping("PR_ROW")]
        public int PrRow { get; }
    }
}
