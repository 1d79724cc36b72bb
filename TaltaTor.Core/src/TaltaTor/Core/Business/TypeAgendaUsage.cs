/*
 * Maps one row of TYPE_AGENDA_USAGE onto an object. Constants name the columns, BField attributes
 * tie the public fields to those names, BClass ties the class to TableName, and LoadFromDb copies
 * the reader's current row into the fields.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_AGENDA_USAGE table.
    /// </summary>
    [BClass(TableName)]
    public class TypeAgendaUsage : BObject
    {

        public const string ColIdAgendaUsageType = "ID_AGENDA_USAGE_TYPE";
        public const string ColCdAgendaUsageCode = "CD_AGENDA_USAGE_CODE";
        public const string ColDsUsage = "DS_USAGE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        /// <summary>
        /// TableName is const because it is passed to the BClass attribute, whose arguments must be
        /// compile-time constants.
        /// </summary>
        public const string TableName = "TYPE_AGENDA_USAGE";

        [BField(ColIdAgendaUsageType)]
        public int IdAgendaUsageType;
        [BField(ColCdAgendaUsageCode)]
        public string CdAgendaUsageCode;
        [BField(ColDsUsage)]
        public string DsUsage;
        [BField(ColIdUsInsert)]
        public long IdUsInsert;
        [BField(ColDtInsert)]
        public DateTime DtInsert;
        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;
        [BField(ColDtUpdate)]
        public DateTime DtUpdate;
        [BField(ColUiSync)]
        public Guid UiSync;

        #region BObject implementation

        /// <summary>
        /// Reads the integer type id with the Integer helper and the two user ids with the Long
        /// helper, matching the int and long field types. The code and the description are read as
        /// strings.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdAgendaUsageType = GetBoValueInteger(r, ColIdAgendaUsageType);
            CdAgendaUsageCode = GetBoValueString(r, ColCdAgendaUsageCode);
            DsUsage = GetBoValueString(r, ColDsUsage);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
        #endregion
    }
}
