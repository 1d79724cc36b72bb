/*
 * Maps one row of TYPE_CENTERS onto an object: an id, a code and a description, plus the shared
 * insert, update and sync columns. BClass and BField tie the class and fields to the table and
 * column constants, and LoadFromDb fills the fields from a reader row.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_CENTERS table.
    /// </summary>
    [BClass(TableName)]
    public class TypeCenter : BObject
    {

        /// <summary>
        /// Each column constant serves twice, as the BField argument and as the name LoadFromDb
        /// reads. Renaming a column here therefore changes both together.
        /// </summary>
        public const string ColIdCenterType = "ID_CENTER_TYPE";
        public const string ColCdCenterTypeCode = "CD_CENTER_TYPE_CODE";
        public const string ColDsCenterDescription = "DS_CENTER_DESCRIPTION";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "TYPE_CENTERS";

        [BField(ColIdCenterType)]
        public int IdCenterType;
        [BField(ColCdCenterTypeCode)]
        public string CdCenterTypeCode;
        [BField(ColDsCenterDescription)]
        public string DsCenterDescription;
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
        /// Assigns each field from the column named by its constant in r's current row. The id goes
        /// through the Integer helper, and the two user ids go through the Long helper.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdCenterType = GetBoValueInteger(r, ColIdCenterType);
            CdCenterTypeCode = GetBoValueString(r, ColCdCenterTypeCode);
            DsCenterDescription = GetBoValueString(r, ColDsCenterDescription);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
        #endregion
    }
}
