/*
 * Maps rows of TYPE_EVENT_STATUS onto objects: status codes with three colour strings and an
 * enabled flag. It also adds two static lookups over the same table. Each lookup writes a SELECT
 * TYPEEVTSTAT.* query and passes it to BObjectList with TypeEventStatus as the type argument.
 * Because the query selects every column, all the columns that LoadFromDb reads are in the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_EVENT_STATUS table.
    /// </summary>
    [BClass(TableName)]
    public class TypeEventStatus : BObject
    {
        public const string ColIdEventStatus = "ID_EVENT_STATUS";
        public const string ColCdStatusCode = "CD_STATUS_CODE";
        public const string ColDsStatus = "DS_STATUS";
        /// <summary>
        /// The three colour columns are plain strings. Nothing here parses them, so their format is
        /// whatever the table holds.
        /// </summary>
        public const string ColBackgroundColor = "BACKGROUND_COLOR";
        public const string ColBorderColor = "BORDER_COLOR";
        public const string ColTextColor = "TEXT_COLOR";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "TYPE_EVENT_STATUS";

        [BField(ColIdEventStatus)]
        public int IdEventStatus;
        [BField(ColCdStatusCode)]
        public string CdStatusCode;
        [BField(ColDsStatus)]
        public string DsStatus;
        [BField(ColBackgroundColor)]
        public string BackgroundColor;
        [BField(ColBorderColor)]
        public string BorderColor;
        [BField(ColTextColor)]
        public string TextColor;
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

        public override void LoadFromDb(IDataReader r)
        {
            IdEventStatus = GetBoValueInteger(r, ColIdEventStatus);
            CdStatusCode = GetBoValueString(r, ColCdStatusCode);
            DsStatus = GetBoValueString(r, ColDsStatus);
            BackgroundColor = GetBoValueString(r, ColBackgroundColor);
            BorderColor = GetBoValueString(r, ColBorderColor);
            TextColor = GetBoValueString(r, ColTextColor);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion

        #region Metodi statici

        /// <summary>
        /// Finds the status whose CD_STATUS_CODE equals StatusCode. For "X" the query ends in WHERE
        /// TYPEEVTSTAT.CD_STATUS_CODE = followed by QueryFormatUtility.Q("X"). The query itself
        /// neither limits the match to one row nor filters on IS_ENABLED.
        /// </summary>
        public static TypeEventStatus GetTypeEventstatusFromStatusCode(string StatusCode) 
        {
                string sqlQuery = " SELECT TYPEEVTSTAT.*  FROM TYPE_EVENT_STATUS TYPEEVTSTAT  WHERE TYPEEVTSTAT.CD_STATUS_CODE = " + QueryFormatUtility.Q(StatusCode);
                return BObjectList.ObjectFromDb<TypeEventStatus>(sqlQuery);
        }

        /// <summary>
        /// Returns every row of the table, disabled ones included. The query has no ORDER BY, so
        /// the order of the list is not fixed by it.
        /// </summary>
        public static List<TypeEventStatus> GetTypeEventstatuses()
        {
            string sqlQuery = " SELECT TYPEEVTSTAT.*  FROM TYPE_EVENT_STATUS TYPEEVTSTAT ";

            return BObjectList.FromDb<TypeEventStatus>(sqlQuery, null);
        }
        #endregion
    }
}
