/*
 * Maps rows of TYPE_LANGUAGES onto objects filled by LoadFromDb: a language id, code, description
 * and enabled flag, plus the audit and sync columns. It also adds one static helper that turns a
 * language id into its code. That helper bypasses the row mapping: it selects only
 * CD_LANGUAGE_CODE and reads it as a single string value through App.Instance.Db.
 */
using System;
using System.Data;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;


namespace TaltaTor.Core.Business
{
    /// <summary>
    /// The class represents the TYPE_LANGUAGES table.
    /// </summary>
    [BClass(TableName)]
    public class TypeLanguage : BObject
    {

        public const string ColIdLanguage = "ID_LANGUAGE";
        public const string ColCdLanguageCode = "CD_LANGUAGE_CODE";
        public const string ColDsLanguage = "DS_LANGUAGE";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "TYPE_LANGUAGES";

        [BField(ColIdLanguage)]
        public int IdLanguage;
        [BField(ColCdLanguageCode)]
        public string CdLanguageCode;
        [BField(ColDsLanguage)]
        public string DsLanguage;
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
        /// Fills the fields from the reader's current row. GetCdLanguageCode does not go through
        /// this path.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdLanguage = GetBoValueInteger(r, ColIdLanguage);
            CdLanguageCode = GetBoValueString(r, ColCdLanguageCode);
            DsLanguage = GetBoValueString(r, ColDsLanguage);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion

        #region Metodi Statici

        /// <summary>
        /// Inside this static method, IdLanguage names the parameter, not the instance field of the
        /// same name, which a static member cannot reach without an instance. For id 3 the query
        /// ends in WHERE ID_LANGUAGE = followed by QueryFormatUtility.Q(3).
        /// </summary>
        public static string GetCdLanguageCode(int IdLanguage) {
            
            string sqlQuery = " SELECT  CD_LANGUAGE_CODE FROM TYPE_LANGUAGES WHERE ID_LANGUAGE = " + QueryFormatUtility.Q(IdLanguage);
           
            return App.Instance.Db.QueryValue<string>(sqlQuery, string.Empty);
        }
        #endregion

    }
}
