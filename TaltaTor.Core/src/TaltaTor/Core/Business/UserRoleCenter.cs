/*
 * Maps one row of ADM02_USERS_ROLES_CENTERS, linking a user, a role and a center, onto a BObject
 * with public fields. Each field carries a BField attribute naming its column, and the constants
 * let the attributes and the reader use the same strings. LoadFromDb fills every field from an
 * open data reader, one column at a time.
 */
namespace TaltaTor.Core.Business
{
    using System;
    using System.Data;
    using TaltaTor.Core.Data;

    [BClass("ADM02_USERS_ROLES_CENTERS")]
    public class UserRoleCenter : BObject
    {
        #region Columns
        /// <summary>
        /// These names are used both by the BField attributes below and by LoadFromDb, so renaming
        /// a constant changes the column that both of them use.
        /// </summary>
        public const string ColIdUs = "ID_US";
        public const string ColIdRole = "ID_ROLE";
        public const string ColIdCenter = "ID_CENTER";
        public const string ColIsActivated = "IS_ACTIVATED";
        public const string ColDtNextPayment = "DT_NEXT_PAYMENT";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColDtLastEnableDisable = "DT_LAST_ENABLE_DISABLE";
        public const string ColIdAgendaUsageType = "ID_AGENDA_USAGE_TYPE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        #endregion
        #region Table Name
        public const string TableName = "ADM02_USERS_ROLES_CENTERS";
        #endregion
        #region Fields
        [BField(ColIdUs)]
        public long IdUs;
        [BField(ColIdRole)]
        public int IdRole;
        [BField(ColIdCenter)]
        public long IdCenter;
        [BField(ColIsActivated)]
        public bool IsActivated;
        [BField(ColDtNextPayment)]
        public DateTime DtNextPayment;
        [BField(ColIsEnabled)]
        public bool IsEnabled;
        [BField(ColDtLastEnableDisable)]
        public DateTime DtLastEnableDisable;
        [BField(ColIdAgendaUsageType)]
        public int IdAgendaUsageType;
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
        #endregion

        /// <summary>
        /// The reader must already be positioned on a row that holds all thirteen columns. Fields
        /// are assigned in declaration order, and any handling of database nulls is left to the
        /// GetBoValue helpers in the base class.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.IdUs = GetBoValueLong(r, ColIdUs);
            this.IdRole = GetBoValueInteger(r, ColIdRole);
            this.IdCenter = GetBoValueInteger(r, ColIdCenter);
            this.IsActivated = GetBoValueBoolean(r, ColIsActivated);
            this.DtNextPayment = GetBoValueDatetime(r, ColDtNextPayment);
            this.IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            this.DtLastEnableDisable = GetBoValueDatetime(r, ColDtLastEnableDisable);
            this.IdAgendaUsageType = GetBoValueInteger(r, ColIdAgendaUsageType);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
