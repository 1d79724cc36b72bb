/*
 * Maps one row of TYPE_FIELDS_USERS_LISTS onto a BObject. Each public field carries a BField
 * attribute naming its column constant, and LoadFromDb reads the same constants from the current
 * reader row, so the attribute mapping and the load path agree only as long as both use these
 * constants. Like TypeCenter, it keeps the key as an int and the insert and update user ids as
 * longs.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_FIELDS_USERS_LISTS table.
    /// </summary>
    [BClass(TableName)]
    public class TypeFieldUserList : BObject
    {

        /// <summary>
        /// Column names shared by the field attributes and LoadFromDb.
        /// </summary>
        public const string ColIdFieldType = "ID_FIELD_TYPE";
        public const string ColDsFieldType = "DS_FIELD_TYPE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        /// <summary>
        /// Passed to the BClass attribute on the class, so this constant is the one place that
        /// names the table.
        /// </summary>
        public const string TableName = "TYPE_FIELDS_USERS_LISTS";

        [BField(ColIdFieldType)]
        public int IdFieldType;
        [BField(ColDsFieldType)]
        public string DsFieldType;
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
        /// Fills every field from the current reader row by column name.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            // Each read uses a typed getter that matches the field's type, so changing a column's
            // type means changing both the field and its getter.
            IdFieldType = GetBoValueInteger(r, ColIdFieldType);
            DsFieldType = GetBoValueString(r, ColDsFieldType);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
        #endregion
    }
}
