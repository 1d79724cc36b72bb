/*
 * Holds one named, typed value tied to an instance by UiInstance and named by CdName, with the
 * same set of value slots as EventObject, a FieldMapping name on each property and the table name
 * WFL13_INSTANCES_REFS on the class.
 */
using System;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    [TableMapping("WFL13_INSTANCES_REFS")]
    public class InstanceRef : IInstanceRef, ISaveableDTO 
    {
        /// <summary>
        /// All value slots are assigned regardless of CdValueType, and CdName is not checked for
        /// null, empty or duplicates among objects with the same UiInstance.
        /// </summary>
        public InstanceRef(Guid uiInstance, string cdName, string cdValueType, string txValue, double flValue, DateTime dtValue, int nrValue, Guid uiValue, byte[] imValue, bool bitValue)
        {
            UiInstance = uiInstance;
            CdName = cdName;
            CdValueType = cdValueType;
            TxValue = txValue;
            FlValue = flValue;
            DtValue = dtValue;
            NrValue = nrValue;
            UiValue = uiValue;
            // The byte array is kept by reference, so the caller and this object share the same
            // array.
            ImValue = imValue;
            BitValue = bitValue;
        }

        [FieldMapping("UI_INSTANCE")]
        public Guid UiInstance { get;  }

        [FieldMapping("CD_NAME")]
        public string CdName { get;  }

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

        [FieldMapping("IM_VALUE")]
        public byte[] ImValue { get; }

        [FieldMapping("BIT_VALUE")]
        public bool BitValue { get; }
    }
}
