/*
 * Maps one row of TYPE_ENTITIES onto an object with public fields. BClass ties it to the table,
 * BField ties the fields to the columns, and LoadFromDb fills them from a data reader. Next to the
 * id, code and description it also carries an IS_ENABLED flag.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_ENTITIES table.
    /// </summary>
    [BClass(TableName)]
    public class TypeEntity : BObject
    {

        public const string ColIdEntityType = "ID_ENTITY_TYPE";
        public const string ColCdEntityTypeCode = "CD_ENTITY_TYPE_CODE";
        public const string ColDsEntityTypeDescription = "DS_ENTITY_TYPE_DESCRIPTION";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "TYPE_ENTITIES";

        [BField(ColIdEntityType)]
        public int IdEntityType;
        [BField(ColCdEntityTypeCode)]
        public string CdEntityTypeCode;
        [BField(ColDsEntityTypeDescription)]
        public string DsEntityTypeDescription;
        /// <summary>
        /// The enabled flag is held as a bool. Nothing in this class filters on it, so rows load
        /// whether it is set or not.
        /// </summary>
        [BField(ColIsEnabled)]
        public bool IsEnabled;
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
        /// Copies the reader's current row into the fields, one typed helper per column. It must be
        /// kept in step with the constants and fields above: a column added there is not read
        /// unless a line is added here too.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdEntityType = GetBoValueInteger(r, ColIdEntityType);
            CdEntityTypeCode = GetBoValueString(r, ColCdEntityTypeCode);
            DsEntityTypeDescription = GetBoValueString(r, ColDsEntityTypeDescription);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
        #endregion
    }
}
