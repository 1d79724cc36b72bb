namespace ValvaRex.Workflow.Infrastructure
{
    using System;

    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Contracts.Interfaces;

    /// <summary>
    /// The instance ref.
    /// </summary>
    internal class InstanceRef : IInstanceRef, ISaveableDTO
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstanceRef"/> class.
        /// </summary>
        /// <param name="uiInstance">
        /// The ui instance.
        /// </param>
        /// <param name="code">
        /// The cd name.
        /// </param>
        /// <param name="idValueType">
        /// The cd value type.
        /// </param>
        /// <param name="value">
        /// The tx value.
        /// </param>
        /// <param name="valueNumeric">
        /// The fl value.
        /// </param>
        /// <param name="valueDate">
        /// The dt value.
        /// </param>
        /// <param name="valueInteger">
        /// The nr value.
        /// </param>
        /// <param name="valueGuid">
        /// The ui value.
        /// </param>
        /// <param name="valueImage">
        /// The im value.
        /// </param>
        /// <param name="valueBit">
        /// The bit value.
        /// </param>
        public InstanceRef(
            Guid uiInstance,
            string code,
            string idValueType,
            string value,
            double valueNumeric,
            DateTime valueDate,
            int valueInteger,
            Guid valueGuid,
            byte[] valueImage,
            bool valueBit)
        {
            // Fields are copied without validation, and every typed value slot is kept whatever
            // the value type code says. A reader must use the value type code to decide which slot
            // is meaningful, because the unused slots still hold their defaults, such as zero,
            // false or an empty Guid.
            this.UiInstance = uiInstance;
            this.CdName = code;
            this.CdValueType = idValueType;
            this.TxValue = value;
            this.FlValue = valueNumeric;
            this.DtValue = valueDate;
            this.NrValue = valueInteger;
            this.UiValue = valueGuid;
            // The byte array is stored by reference, not copied. A caller that later changes the
            // array also changes what this record reports, even though the property has no setter.
            this.ImValue = valueImage;
            this.BitValue = valueBit;
        }

        /// <summary>
        /// Gets the ui instance.
        /// </summary>
        public Guid UiInstance { get; }

        /// <summary>
        /// Gets the cd name.
        /// </summary>
        public string CdName { get; }

        /// <summary>
        /// Gets the cd value type.
        /// </summary>
        public string CdValueType { get; }

        /// <summary>
        /// Gets the tx value.
        /// </summary>
        public string TxValue { get; }

        /// <summary>
        /// Gets the fl value.
        /// </summary>
        public double FlValue { get; }

        /// <summary>
        /// Gets the dt value.
        /// </summary>
        public DateTime DtValue { get; }

        /// <summary>
        /// Gets the nr value.
        /// </summary>
        public int NrValue { get; }

        /// <summary>
        /// Gets the ui value.
        /// </summary>
        public Guid UiValue { get; }

        /// <summary>
        /// Gets the im value.
        /// </summary>
        public byte[] ImValue { get; }

        /// <summary>
        /// Gets the bit value.
        /// </summary>
        public bool BitValue { get; }
    }
}
