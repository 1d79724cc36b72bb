/*
 * Maps rows of several database tables onto BObject subclasses. The BClass attribute binds each
 * class to its TableName constant, and BField binds each public field to a column-name constant.
 * Each LoadFromDb override copies one IDataReader row into those fields through the GetBoValue*
 * helpers, keyed by the same constants. EventObject carries most of the behaviour: static queries
 * that splice QueryFormatUtility.Q-formatted values into SQL text and pass it to
 * BObjectList.FromDb or App.Instance.Db.QueryValue, a lazily fetched ModelVar, and a Value
 * property that reads or writes whichever typed value column CdValueType selects.
 * PayUserCenterInfo adds one lookup by user and center id; the other classes only map columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    #region Business classes

    #region EventObject

    /// <summary>
    /// Holds one named entry of an event, keyed in its queries by UiEvent and CdName, whose payload
    /// Value reads from and writes to one of seven typed value columns chosen by CdValueType.
    /// </summary>
    [BClass(TableName)]
    public class EventObject : BObject
    {
        /// <summary>
        /// Column names shared by the BField attributes below and by LoadFromDb; the SQL strings in
        /// this class spell several of them out literally (UI_EVENT, CD_NAME, CD_INPUT_TYPE,
        /// TX_VALUE), so renaming a column must touch those strings too.
        /// </summary>
        public const string ColUiEvent = "UI_EVENT";
        public const string ColCdInputType = "CD_INPUT_TYPE";
        public const string ColCdName = "CD_NAME";
        public const string ColIdStep = "ID_STEP";
        public const string ColPrIndex = "PR_INDEX";
        public const string ColPrRow = "PR_ROW";
        public const string ColIsFixedValue = "IS_FIXED_VALUE";
        public const string ColCdVarKey = "CD_VAR_KEY";
        public const string ColIdFks = "ID_FKS";
        public const string ColCdValueType = "CD_VALUE_TYPE";
        public const string ColTxValue = "TX_VALUE";
        public const string ColFlValue = "FL_VALUE";
        public const string ColDtValue = "DT_VALUE";
        public const string ColNrValue = "NR_VALUE";
        public const string ColUiValue = "UI_VALUE";
        public const string ColImValue = "IM_VALUE";
        public const string ColBitValue = "BIT_VALUE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        /// <summary>
        /// Passed to the BClass attribute above; the queries below name EVT02_EVENTS_OBJECTS
        /// literally instead of going through this constant.
        /// </summary>
        public const string TableName = "EVT02_EVENTS_OBJECTS";

        [BField(ColUiEvent)]
        public Guid UiEvent;
        [BField(ColCdInputType)]
        public string CdInputType;
        [BField(ColCdName)]
        public string CdName;
        [BField(ColIdStep)]
        public long IdStep;
        [BField(ColPrIndex)]
        public int PrIndex;
        [BField(ColPrRow)]
        public int PrRow;
        [BField(ColIsFixedValue)]
        public bool IsFixedValue;
        [BField(ColCdVarKey)]
        public string CdVarKey;
        [BField(ColIdFks)]
        public string IdFks;
        /// <summary>
        /// Code from the set TX, FL, DT, NR, UI, IM, BIT that tells Value which of the fields below
        /// holds the payload; the match in Value is case-sensitive, so a lowercase "tx" is
        /// rejected.
        /// </summary>
        [BField(ColCdValueType)]
        public string CdValueType;
        [BField(ColTxValue)]
        public string TxValue;
        [BField(ColFlValue)]
        public double FlValue;
        [BField(ColDtValue)]
        public DateTime DtValue;
        [BField(ColNrValue)]
        public int NrValue;
        [BField(ColUiValue)]
        public Guid UiValue;
        [BField(ColImValue)]
        public byte[] ImValue;
        [BField(ColBitValue)]
        public bool BitValue;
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

        // Attributes

        private ModelVariable _ModelVar = null;

        #region DB Operations

        /// <summary>
        /// Fills every mapped field from the current reader row by column name, so the order of the
        /// SELECT list does not matter; the ModelVar cache is not touched here, so an object
        /// reloaded from another row keeps the previous model variable until ModelVar is reset.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            UiEvent = GetBoValueGuid(r, ColUiEvent);
            CdInputType = GetBoValueString(r, ColCdInputType);
            CdName = GetBoValueString(r, ColCdName);
            IdStep = GetBoValueLong(r, ColIdStep);
            PrIndex = GetBoValueInteger(r, ColPrIndex);
            PrRow = GetBoValueInteger(r, ColPrRow);
            IsFixedValue = GetBoValueBoolean(r, ColIsFixedValue);
            CdVarKey = GetBoValueString(r, ColCdVarKey);
            IdFks = GetBoValueString(r, ColIdFks);
            CdValueType = GetBoValueString(r, ColCdValueType);
            TxValue = GetBoValueString(r, ColTxValue);
            FlValue = GetBoValueDouble(r, ColFlValue);
            DtValue = GetBoValueDatetime(r, ColDtValue);
            NrValue = GetBoValueInteger(r, ColNrValue);
            UiValue = GetBoValueGuid(r, ColUiValue);
            ImValue = GetBoValueByte(r, ColImValue);
            BitValue = GetBoValueBoolean(r, ColBitValue);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// Returns all rows belonging to one event, in whatever order the database yields, since
        /// the query has no ORDER BY.
        /// </summary>
        public static List<EventObject> GetEventsObjectsFromUiEvent(Guid UiEvent)
        {
            // The guid is embedded in the statement as a literal formatted by QueryFormatUtility.Q
            // rather than bound as a parameter.
            string sql = " SELECT EVT02.* FROM EVT02_EVENTS_OBJECTS EVT02 " +
                " WHERE EVT02.UI_EVENT = " + QueryFormatUtility.Q(UiEvent);
            return BObjectList.FromDb<EventObject>(sql, null);
        }

        /// <summary>
        /// Like GetEventsObjectsFromUiEvent, but keeps only rows whose CD_NAME occurs somewhere
        /// inside pattern, which is the reverse of keeping names that contain pattern.
        /// </summary>
        public static List<EventObject> GetEventsObjectsFromUiEventWithPattern(Guid UiEvent, string pattern)
        {
            // INSTR(haystack, needle) > 0 tests for a substring, and here pattern is the haystack:
            // with pattern 'PRICE;QTY' a row named QTY matches (position 7) while QTY_MAX does
            // not, and a short name such as T would also match because any substring counts.
            string sql = " SELECT EVT02.* FROM EVT02_EVENTS_OBJECTS EVT02 " +
                " WHERE EVT02.UI_EVENT = " + QueryFormatUtility.Q(UiEvent) + " AND INSTR(" + QueryFormatUtility.Q(pattern) + ", EVT02.CD_NAME) > 0";
            return BObjectList.FromDb<EventObject>(sql, null);
        }

        /// <summary>
        /// Fetches the TX_VALUE text of the entry named cdName within one event, looking only at
        /// rows whose input type is TXT, LABEL or SN; rows of other input types are ignored even
        /// when the name matches.
        /// </summary>
        public static string GetEventObjectTxValue(Guid uiEvent, string cdName)
        {
            string sql = " SELECT "
                       + "   TX_VALUE "
                       + " FROM"
                       + "   EVT02_EVENTS_OBJECTS "
                       + "  WHERE "
                       + "   UI_EVENT = " + QueryFormatUtility.Q(uiEvent) + " AND CD_INPUT_TYPE IN ( 'TXT', 'LABEL', 'SN' ) AND CD_NAME = " + QueryFormatUtility.Q(cdName);
            return App.Instance.Db.QueryValue<string>(sql, null);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Model variable for this entry, looked up by UiEvent and CdName on first read and then
        /// kept in _ModelVar.
        /// </summary>
        public ModelVariable ModelVar
        {
            get
            {
                // Only a non-null result is kept: if GetModelVariable returns null, every later
                // read queries again; a kept value is not refreshed when UiEvent or CdName change
                // afterwards.
                if (_ModelVar == null)
                {
                    _ModelVar = ModelVariable.GetModelVariable(UiEvent, CdName);
                }

                return _ModelVar;
            }
            // Lets a caller supply an already loaded variable to skip the lookup, or assign null
            // so the next read looks it up again.
            set { _ModelVar = value; }
        }

        /// <summary>
        /// Boxed view of the payload; reads and writes are routed to the field that CdValueType
        /// names, so CdValueType must be set (for example by LoadFromDb) before either is used.
        /// </summary>
        public object Value
        {
            get
            {
                // Null and empty type codes are both rejected with error code 308 before the
                // switch is reached.
                if (string.IsNullOrEmpty(CdValueType))
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException(App.Instance.Lang.GetTranslation("Unable to get variable {0} value before setting the value type",
                        CdName), "$000 000 000 308");
                }

                // Returns the stored field boxed as its own type: with CdValueType NR and NrValue
                // 5 the result is a boxed int 5, so a caller must unbox it as int, since unboxing
                // it as long throws.
                switch (CdValueType)
                {
                    case "TX":
                        return TxValue;

                    case "FL":
                        return FlValue;

                    case "DT":
                        return DtValue;

                    case "NR":
                        return NrValue;

                    case "UI":
                        return UiValue;

                    case "IM":
                        return ImValue;

                    case "BIT":
                        return BitValue;

                    // Any other code, including a lowercase variant of a valid one, ends in error
                    // 309.
                    default:
                        throw new TaltaTor.Core.Base.Exceptions.GenericException(App.Instance.Lang.GetTranslation("Invalid CdValType '{0}' fro variable {1}", CdValueType, CdName), "$000 000 000 309");
                }
            }
            // Writes only the field chosen by CdValueType and leaves the other six untouched, so
            // values stored under an earlier type survive a change of CdValueType.
            set
            {
                // Same guard as the getter, reported with code 310.
                if (string.IsNullOrEmpty(CdValueType))
                {
                    throw new TaltaTor.Core.Base.Exceptions.GenericException(App.Instance.Lang.GetTranslation("Unable to set variable {0} value before setting the value type",
                        CdName), "$000 000 000 310");
                }

                switch (CdValueType)
                {
                    case "TX":
                        // Convert.ToString turns null into an empty string, so a null never
                        // reaches TxValue through this path.
                        TxValue = Convert.ToString(value);
                        break;

                    case "FL":
                        FlValue = Convert.ToDouble(value);
                        break;

                    case "DT":
                        // A null value becomes DateTime.MinValue; strings are parsed with the
                        // current culture.
                        DtValue = Convert.ToDateTime(value);
                        break;

                    case "NR":
                        // Convert.ToInt32 rounds fractional input to the nearest even integer at
                        // halves (2.5 becomes 2, 3.5 becomes 4), maps null to 0, and throws
                        // OverflowException outside the int range.
                        NrValue = Convert.ToInt32(value);
                        break;

                    case "UI":
                        // Null maps to Guid.Empty; anything else must already be a boxed Guid,
                        // because the unboxing cast throws InvalidCastException for other types,
                        // including a guid written as text.
                        UiValue = value == null ? Guid.Empty : (Guid)value;
                        break;

                    case "IM":
                        // The cast stores the caller's own array reference, so later changes to
                        // that array show up in ImValue; null is stored as null and any other type
                        // throws InvalidCastException.
                        ImValue = (byte[])value;
                        break;

                    case "BIT":
                        // Convert.ToBoolean maps null to false and numbers to value != 0, and
                        // accepts only the strings True and False, in any letter case.
                        BitValue = Convert.ToBoolean(value);
                        break;

                    // Unknown type codes throw error 311, so none of the value fields is written.
                    default:
                        throw new TaltaTor.Core.Base.Exceptions.GenericException(App.Instance.Lang.GetTranslation("Invalid CdName '{0}'", CdValueType, CdName), "$000 000 000 311");
                }
            }
        }

        #endregion
    }

    #endregion

    #region PayUserCenterInfo

    /// <summary>
    /// Row of PAY02_USER_CENTER_INFO linking a user id to a center id, with status, payment
    /// profile, payment frequency, currency, amount and profile level columns.
    /// </summary>
    [BClass(TableName)]
    public class PayUserCenterInfo : BObject
    {
        /// <summary>
        /// Column-name constants reused by the BField attributes, by LoadFromDb and, as literals,
        /// by the lookup query below.
        /// </summary>
        public const string ColIdUs = "ID_US";
        public const string ColIdCenter = "ID_CENTER";
        public const string ColIdStatusCenter = "ID_STATUS_CENTER";
        public const string ColIdPaymentProfile = "ID_PAYMENT_PROFILE";
        public const string ColIdFreqPayment = "ID_FREQ_PAYMENT";
        public const string ColIdCurrency = "ID_CURRENCY";
        public const string ColAmount = "AMOUNT";
        public const string ColLevelProfile = "LEVEL_PROFILE";
        public const string ColDtInitial = "DT_INITIAL";
        public const string ColStopRenewal = "STOP_RENEWAL";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "PAY02_USER_CENTER_INFO";

        [BField(ColIdUs)]
        public long IdUs;
        [BField(ColIdCenter)]
        public long IdCenter;
        [BField(ColIdStatusCenter)]
        public int IdStatusCenter;
        [BField(ColIdPaymentProfile)]
        public int IdPaymentProfile;
        [BField(ColIdFreqPayment)]
        public int IdFreqPayment;
        [BField(ColIdCurrency)]
        public int IdCurrency;
        [BField(ColAmount)]
        public double Amount;
        [BField(ColLevelProfile)]
        public int LevelProfile;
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


        #region DB Operations

        /// <summary>
        /// Loads the row matching both the user id and the center id; both parts of the key appear
        /// in the WHERE clause.
        /// </summary>
        public static PayUserCenterInfo GetTypeRoleFromId(long IdUs, long IdCenter)
        {
            // Ids are formatted by QueryFormatUtility.Q and concatenated into the statement;
            // SELECT * fits LoadFromDb because that method reads each column by name.
            string sql = " SELECT *"
                       + " FROM PAY02_USER_CENTER_INFO PAY02 "
                       + " WHERE PAY02.ID_US = " + QueryFormatUtility.Q(IdUs) + " AND "
                       + " PAY02.ID_CENTER = " + QueryFormatUtility.Q(IdCenter);

            return BObjectList.ObjectFromDb<PayUserCenterInfo>(sql);
        }

        /// <summary>
        /// Copies the mapped columns of the current reader row into the fields by column name.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdUs = GetBoValueLong(r, ColIdUs);
            IdCenter = GetBoValueLong(r, ColIdCenter);
            IdStatusCenter = GetBoValueInteger(r, ColIdStatusCenter);
            IdPaymentProfile = GetBoValueInteger(r, ColIdPaymentProfile);
            IdFreqPayment = GetBoValueInteger(r, ColIdFreqPayment);
            IdCurrency = GetBoValueInteger(r, ColIdCurrency);
            Amount = GetBoValueLong(r, ColAmount);
            LevelProfile = GetBoValueInteger(r, ColLevelProfile);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);

        }

        #endregion
    }

    #endregion



    #region UserModel

    /// <summary>
    /// Row of REF00_USERS_MODELS pairing a user id with a model id, plus the OnlyAgenda flag and
    /// the same insert, update and sync columns as the other classes here.
    /// </summary>
    [BClass(TableName)]
    public class UserModel : BObject
    {
        public const string ColIdUser = "ID_USER";
        public const string ColIdModel = "ID_MODEL";
        public const string ColOnlyAgenda = "ONLY_AGENDA";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "REF00_USERS_MODELS";

        [BField(ColIdUser)]
        public long IdUser;
        [BField(ColIdModel)]
        public long IdModel;
        [BField(ColOnlyAgenda)]
        public bool OnlyAgenda;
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

        #region DB Operations

        /// <summary>
        /// Plain column-by-column copy of the current reader row; no lookup or caching is involved.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdUser = GetBoValueLong(r, ColIdUser);
            IdModel = GetBoValueLong(r, ColIdModel);
            OnlyAgenda = GetBoValueBoolean(r, ColOnlyAgenda);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion
    }

    #endregion

    #region UserModelWhitelist

    /// <summary>
    /// Same shape as UserModel without the user column: each row of REF01_USERS_MODELS_WHITELIST
    /// holds a model id and its OnlyAgenda flag.
    /// </summary>
    [BClass(TableName)]
    public class UserModelWhitelist : BObject
    {
        public const string ColIdModel = "ID_MODEL";
        public const string ColOnlyAgenda = "ONLY_AGENDA";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "REF01_USERS_MODELS_WHITELIST";

        [BField(ColIdModel)]
        public long IdModel;
        [BField(ColOnlyAgenda)]
        public bool OnlyAgenda;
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

        #region DB Operations

        /// <summary>
        /// Copies the current reader row by column name.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdModel = GetBoValueLong(r, ColIdModel);
            OnlyAgenda = GetBoValueBoolean(r, ColOnlyAgenda);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion
    }

    #endregion

    #region Config

    /// <summary>
    /// Row of SYS01_CONFIG: a configuration code with its description, text value and enabled and
    /// visible flags.
    /// </summary>
    [BClass(TableName)]
    public class Config : BObject
    {
        public const string ColCdConfig = "CD_CONFIG";
        public const string ColDsDescription = "DS_DESCRIPTION";
        public const string ColTxValue = "TX_VALUE";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIsVisible = "IS_VISIBLE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "SYS01_CONFIG";

        [BField(ColCdConfig)]
        public string CdConfig;
        [BField(ColDsDescription)]
        public string DsDescription;
        [BField(ColTxValue)]
        public string TxValue;
        [BField(ColIsEnabled)]
        public bool IsEnabled;
        [BField(ColIsVisible)]
        public bool IsVisible;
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

        #region DB Operations

        /// <summary>
        /// Copies the current reader row by column name; the audit user ids go through the integer
        /// helper and are widened to long on assignment.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            CdConfig = GetBoValueString(r, ColCdConfig);
            DsDescription = GetBoValueString(r, ColDsDescription);
            TxValue = GetBoValueString(r, ColTxValue);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IsVisible = GetBoValueBoolean(r, ColIsVisible);
            IdUsInsert = GetBoValueInteger(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueInteger(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion
    }

    #endregion



    #region CustomSetting

    /// <summary>
    /// Row of SYS22_CUSTOM_SETTINGS: a setting code and text value scoped by center, user and role
    /// ids, with enabled and syncable flags.
    /// </summary>
    [BClass(TableName)]
    public class CustomSetting : BObject
    {
        public const string ColIdCenter = "ID_CENTER";
        public const string ColIdUs = "ID_US";
        public const string ColIdRole = "ID_ROLE";
        public const string ColCdSetting = "CD_SETTING";
        public const string ColTxValue = "TX_VALUE";
        public const string ColIsEnabled = "IS_ENABLED";
        public const string ColIsSyncable = "IS_SYNCABLE";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "SYS22_CUSTOM_SETTINGS";

        [BField(ColIdCenter)]
        public long IdCenter;
        [BField(ColIdUs)]
        public long IdUs;
        [BField(ColIdRole)]
        public int IdRole;
        [BField(ColCdSetting)]
        public string CdSetting;
        [BField(ColTxValue)]
        public string TxValue;
        [BField(ColIsEnabled)]
        public bool IsEnabled;
        [BField(ColIsSyncable)]
        public bool IsSyncable;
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

        #region DB Operations

        /// <summary>
        /// Copies the current reader row by column name; IdRole is the only int id here, the center
        /// and user ids are read as long.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdCenter = GetBoValueLong(r, ColIdCenter);
            IdUs = GetBoValueLong(r, ColIdUs);
            IdRole = GetBoValueInteger(r, ColIdRole);
            CdSetting = GetBoValueString(r, ColCdSetting);
            TxValue = GetBoValueString(r, ColTxValue);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IsSyncable = GetBoValueBoolean(r, ColIsSyncable);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        #endregion
    }

    #endregion

    #region SyncDeleted

    /// <summary>
    /// Row of SYS10_SYNC_DELETED naming a table and a UiSync guid together with a center id, the
    /// deleting user's id and the deletion time; unlike the other classes it has no insert or
    /// update columns.
    /// </summary>
    [BClass(TableName)]
    public class SyncDeleted : BObject
    {
        public const string ColCdTableName = "CD_TABLE_NAME";
        public const string ColUiSync = "UI_SYNC";
        public const string ColIdCenter = "ID_CENTER";
        public const string ColIdUsDelete = "ID_US_DELETE";
        public const string ColDtDelete = "DT_DELETE";

        public const string TableName = "SYS10_SYNC_DELETED";

        [BField(ColCdTableName)]
        public string CdTableName;
        [BField(ColUiSync)]
        public Guid UiSync;
        [BField(ColIdCenter)]
        public long IdCenter;
        [BField(ColIdUsDelete)]
        public long IdUsDelete;
        [BField(ColDtDelete)]
        public DateTime DtDelete;

        #region DB Operations

        /// <summary>
        /// Copies the five columns of the current reader row by name; the deleting user's id is
        /// read with the integer helper and widened to long.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            CdTableName = GetBoValueString(r, ColCdTableName);
            UiSync = GetBoValueGuid(r, ColUiSync);
            IdCenter = GetBoValueLong(r, ColIdCenter);
            IdUsDelete = GetBoValueInteger(r, ColIdUsDelete);
            DtDelete = GetBoValueDatetime(r, ColDtDelete);
        }

        #endregion
    }

    #endregion

    #endregion
}
