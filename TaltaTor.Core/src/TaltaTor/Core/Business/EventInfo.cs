/*
 * Loads agenda event summaries from the local database by building SQL text and mapping the rows
 * into EventInfo objects. Each GetEventInfos, GetEventInfo and GetEventInfoFromInstance call
 * follows the same order. It first collects the current model revisions of the matching events,
 * then builds a steps-order table named after a fresh Guid. Next it runs the large query from
 * GetBaseQuery with the same filter, and last it drops that table. The steps-order table ranks
 * each revision's customer and serial-number variables by how far their step lies from the model's
 * entry step, so the query can pick each event's first customer and first serial number. The Guid
 * lookups and GetEventsObjectValue run single queries without temp tables.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;
using ValvaRex.Enums.Settings.CustomSettings;
using TaltaTor.Core.CustomSettingsProviders;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Event list information object
	/// 
	/// This object is used to retrieve event necessary informations for list
	/// </summary>
	public class EventInfo : BObject
	{
        /// <summary>
        /// Column aliases shared by GetFields, which names the computed columns, and LoadFromDb,
        /// which reads them back by the same names. Renaming one side without the other leaves the
        /// field at its default value.
        /// </summary>
        const string UI_ENTITY_REVISION = "UI_ENTITY_REVISION";
        const string UI_ENTITY = "UI_ENTITY";
        const string ENTITY_DESC = "ENTITY_DESCRIPTION";
        const string ENTITY_ADDR = "ENTITY_ADDRESS";
        /// <summary>
        /// Also used as the input-type code for serial-number objects in GetEventsUI and
        /// GetEventsObjectValue. It doubles as the alias of the first serial number column.
        /// </summary>
        const string SN = "SN";

		[BField("ID_CENTER")]
		public long IdCenter;
		[BField("ID_MODEL")]
		public long IdModel;
		[BField("ID_US")]
		public long IdUs;
		[BField("UI_INSTANCE")]
		public Guid UiInstance;
		[BField("ID_FKS")]
		public string IdFks;
		[BField("EVENT_START")]
		public DateTime EventStart;
		[BField("EVENT_END")]
		public DateTime EventEnd;
		[BField("EVENT_ALLDAY")]
		public bool EventAllday;
		[BField("NOTE")]
		public string Note;
		[BField("IS_EVENT_VALID")]
		public bool IsEventValid;
		[BField("ID_EVENT_STATUS")]
		public int IdEventStatus;
		/// <summary>
		/// The event's own key. LoadFromDb reads the unaliased UI_SYNC column, and in GetFields
		/// only EVT01_EVENTS.UI_SYNC is selected without an alias, so the name resolves to the
		/// event's sync id.
		/// </summary>
		[BField("UI_SYNC")]
		public Guid UiEvent;
		[BField("CD_STATUS_CODE")]
		public string CdStatusCode;
		[BField("DS_STATUS")]
		public string DsStatus;
		[BField("BACKGROUND_COLOR")]
		public string BackgroundColor;
		[BField("BORDER_COLOR")]
		public string BorderColor;
		[BField("TEXT_COLOR")]
		public string TextColor;
		[BField("CD_MODEL")]
		public string CdModel;
		[BField("DS_TITLE")]
		public string DsTitle;
		[BField("ID_CURRENT_REVISION")]
		public long IdCurrentRevision;
		[BField("TX_PARAMS")]
		public string TxParams;
		/// <summary>
		/// LoadFromDb fills this from the UI_ENTITY alias (ARC03_ENTITIES.UI_SYNC of the first
		/// customer), not from the column named in the attribute. It is Guid default when the event
		/// has no customer object, because the customer joins are left joins.
		/// </summary>
		[BField("UI_SYNC")]
		public Guid UiEntity;
		/// <summary>
		/// Filled in LoadFromDb from the UI_ENTITY_REVISION alias, which is the customer's current
		/// revision found through ENTITIES_CURRENT_REVISION.
		/// </summary>
		[BField("UI_SYNC")]
		public Guid UiEntityCurrentRevision;
		/// <summary>
		/// Built in GetFields: for a person, the last name followed by the first name; otherwise
		/// the business name.
		/// </summary>
		[BField("ENTITY_DESCRIPTION")]
		public string FirstCustomerDescription;
		/// <summary>
		/// Comma-joined address parts from GetFields, or null when every part is null.
		/// </summary>
		[BField("ENTITY_ADDRESS")]
		public string FirstCustomerCompleteAddress;
		[BField("TX_EMAIL")]
		public string FirstCustomerMail;
		[BField("TX_PHONE1")]
		public string FirstCustomerPhone;
		[BField("FL_LATITUDE")]
		public double FirstCustomerFlLatitude;
		[BField("FL_LONGITUDE")]
		public double FirstCustomerFlLongitude;
		/// <summary>
		/// Value of the serial-number object whose variable comes first in the steps order of the
		/// event's model revision.
		/// </summary>
		[BField("SN")]
		public string FirstSerialNumber;
		[BField("TX_MIN_VERSION")]
		public string TxMinVersion;

		/// <summary>
		/// Get all active event for a user on a central device
		/// </summary>
		/// <param name="IdCenter"></param>
		/// <param name="IdUs"></param>
		/// <returns></returns>
		public static List<EventInfo> GetEventInfos(long IdCenter, long IdUs) {
			// The filter only references the EVT01 alias, because the revision query below joins
			// no status table. The same string is pasted into every sub-select of GetBaseQuery.
			string filter = " AND EVT01.ID_US = " + QueryFormatUtility.Q(IdUs) +
							" AND EVT01.ID_CENTER = " + QueryFormatUtility.Q(IdCenter);

            // Gathers the current revisions of the models used by the matching events, so the
            // steps-order table is computed only for those revisions.
            string sql = @"SELECT DISTINCT WFL01.ID_CURRENT_REVISION
                                            FROM
                                                EVT01_EVENTS EVT01
                                                INNER JOIN
                                                WFL01_MODELS WFL01
                                                    ON WFL01.ID_MODEL = EVT01.ID_MODEL
                                            WHERE 1 = 1 " + filter;
            int[] idsModelRevisions = App.Instance.Db.QueryIntegerArray(sql);

            Guid taskSessionId = Guid.NewGuid();
            // Must run before the base query, because the query joins the TEMP_STEPS_ORDER table
            // created here under the same session Guid.
            CreateStepsOrderTempTable(idsModelRevisions, taskSessionId);
            // Passing false keeps events in every status, including done ones, with no
            // validity-hours cut-off.
            string queryBase = GetBaseQuery(filter, taskSessionId, false);

			var list = BObjectList.FromDb<EventInfo>(queryBase, null);
            // Removes the per-call steps-order table once the rows have been read into the list.
            DropStepsOrderTempTable(taskSessionId);
            return list;
		}

		/// <summary>
		/// Get active event in defined date
		/// </summary>
		/// <param name="IdCenter"></param>
		/// <param name="IdUs"></param>
		/// <param name="date"></param>
		/// <param name="CdStatus"></param>
		/// <param name="settingsProvider"></param>
		/// <returns></returns>
		public static List<EventInfo> GetEventInfos(long IdCenter, long IdUs, DateTime date, string CdStatus, IApplicationCustomSettingsProvider settingsProvider) {
            // Only the agenda settings are read here. The closed-events cut-off inside
            // GetBaseQuery reads its setting from App.Instance.CustomSettingsProvider, not from
            // this provider.
            DeviceAgendaSettings deviceAgendaSettings = settingsProvider.DeviceAgendaSettings;
            AdvancedDataDownloadSettings advancedDataDownloadSettings = settingsProvider.AdvancedDataDownloadSettings;

            // Null settings count as zero hours, so the window shrinks to the bare day.
            double backHours = deviceAgendaSettings.DateModeEventsBackHoursVisibility ?? 0d;
            double forwardHours = deviceAgendaSettings.DateModeEventsForwardHoursVisibility ?? 0d;

            // Time of day is dropped before shifting. With 2 back hours, a call at 15:30 on some
            // day gives dateFrom at 22:00 of the previous day.
            DateTime dateFrom = date.Date.AddHours(-backHours);
            // BETWEEN is inclusive, so with no forward hours one second is taken off to stop at
            // 23:59:59 rather than the next midnight. With 3 forward hours the end is 03:00:00 of
            // the next day, and no second is removed.
            DateTime dateTo = date.Date.AddHours(24 + forwardHours).AddSeconds(forwardHours == 0 ? -1 : 0);

            // An event matches if it starts in the window, ends in the window, or starts before
            // the window and ends after it. Together these cover every event that overlaps the
            // window. TYP is usable because both this revision query and GetBaseQuery join
            // TYPE_EVENT_STATUS under that alias.
            string filter = " AND EVT01.ID_US = " + QueryFormatUtility.Q(IdUs) +
                            " AND EVT01.ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                            " AND TYP.CD_STATUS_CODE = " + QueryFormatUtility.Q(CdStatus) +
                            " AND (EVT01.EVENT_START BETWEEN " + QueryFormatUtility.Q(dateFrom) + " AND " + QueryFormatUtility.Q(dateTo) +
                            " OR EVT01.EVENT_END BETWEEN " + QueryFormatUtility.Q(dateFrom) + " AND " + QueryFormatUtility.Q(dateTo) +
                            " OR (EVT01.EVENT_START <= " + QueryFormatUtility.Q(dateFrom) + " AND EVT01.EVENT_END >= " + QueryFormatUtility.Q(dateTo) + "))";

            string sql = @"SELECT DISTINCT WFL01.ID_CURRENT_REVISION
                                            FROM
                                                EVT01_EVENTS EVT01
                                                INNER JOIN
                                                TYPE_EVENT_STATUS TYP
                                                    ON EVT01.ID_EVENT_STATUS = TYP.ID_EVENT_STATUS
                                                INNER JOIN
                                                WFL01_MODELS WFL01
                                                    ON WFL01.ID_MODEL = EVT01.ID_MODEL
                                            WHERE 1 = 1 " + filter;
            int[] idsModelRevisions = App.Instance.Db.QueryIntegerArray(sql);

            Guid taskSessionId = Guid.NewGuid();
            CreateStepsOrderTempTable(idsModelRevisions, taskSessionId);
            // True adds the clause that keeps done events only while their instance ended within
            // the configured number of hours.
            string queryBase = GetBaseQuery(filter, taskSessionId, true);

            var list = BObjectList.FromDb<EventInfo>(queryBase, null);
            DropStepsOrderTempTable(taskSessionId);
            return list;
		}

		/// <summary>
		///  Get all active event for device user in selected status
		/// </summary>
		/// <param name="IdCenter"></param>
		/// <param name="IdUs"></param>
		/// <param name="CdStatus"></param>
		/// <returns></returns>
		public static List<EventInfo> GetEventInfos(long IdCenter, long IdUs, string CdStatus) {
            // Same flow as the date overload, but without a time window: all events of the user
            // and center in the given status code.
            string filter = " AND EVT01.ID_US = " + QueryFormatUtility.Q(IdUs) +
                            " AND EVT01.ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                            " AND TYP.CD_STATUS_CODE = " + QueryFormatUtility.Q(CdStatus);

            string sql = @"SELECT DISTINCT WFL01.ID_CURRENT_REVISION
                                            FROM
                                                EVT01_EVENTS EVT01
                                                INNER JOIN
                                                TYPE_EVENT_STATUS TYP
                                                    ON EVT01.ID_EVENT_STATUS = TYP.ID_EVENT_STATUS
                                                INNER JOIN
                                                WFL01_MODELS WFL01
                                                    ON WFL01.ID_MODEL = EVT01.ID_MODEL
                                            WHERE 1 = 1 " + filter;
            int[] idsModelRevisions = App.Instance.Db.QueryIntegerArray(sql);

            Guid taskSessionId = Guid.NewGuid();
            CreateStepsOrderTempTable(idsModelRevisions, taskSessionId);
            // With the status filter fixed to 'done', this returns only done events whose instance
            // ended recently enough. Other status codes are unaffected by the extra clause.
            string queryBase = GetBaseQuery(filter, taskSessionId, true);

            var list = BObjectList.FromDb<EventInfo>(queryBase, null);
            DropStepsOrderTempTable(taskSessionId);
            return list;
		}

		/// <summary>
		/// Get event uiSync from a serial number
		/// </summary>
		/// <param name="searchBarcode"></param>
		/// <returns>Event UiSync</returns>
		public static List<Guid> GetEventsUI(string searchBarcode) {
			
			// The barcode is quoted once here and then concatenated as-is below. It must not be
			// passed through Q a second time.
			searchBarcode = QueryFormatUtility.Q(searchBarcode);

			string query = string.Empty;
			
			// Matches events whose serial-number object holds the barcode. The steps are looked up
			// in the model's current revision, so the search ignores values entered in repeater
			// steps.
			query = query + @" SELECT DISTINCT EVT01.UI_SYNC FROM " +
						" EVT01_EVENTS EVT01" +
						" INNER JOIN EVT02_EVENTS_OBJECTS EVT02" +
						"    ON EVT01.UI_SYNC = EVT02.UI_EVENT" +
						"    AND EVT02.CD_INPUT_TYPE = " + QueryFormatUtility.Q(SN) +
						"    AND EVT02.CD_VAR_KEY = " + QueryFormatUtility.Q("VALUE") +
						" INNER JOIN WFL01_MODELS WFL01" +
						"    ON WFL01.ID_MODEL = EVT01.ID_MODEL" +
						" INNER JOIN WFL03_MODELS_STEPS WFL03" +
						"    ON WFL03.ID_MODEL_REV = WFL01.ID_CURRENT_REVISION" +
						"    AND WFL03.ID_STEP = EVT02.ID_STEP" +
						" WHERE " +
						"    EVT02.TX_VALUE = " + searchBarcode + " collate BINARY " +
                        "    AND WFL03.CD_STEP_TYPE <> " + QueryFormatUtility.Q("REPEATER");
            // DISTINCT in the query means each event appears once, even if several serial-number
            // objects carry the barcode.
            return App.Instance.Db.QueryGuidArray(query).ToList();
		}



		/// <summary>
		/// Get event uiSync from customer revision
		/// </summary>
		/// <param name="searchCustomerRev"></param>
		/// <returns></returns>
		public static List<Guid> GetEventsUI(Guid searchCustomerRev) {
			
			// Follows the event's CUSTOMER object (a UI-typed ENTITY value) to the entity and then
			// to that entity's current revision. An event is found only if the given Guid is the
			// customer's current revision; an older revision Guid returns an empty list.
			string query = @" SELECT DISTINCT EVT01.UI_SYNC FROM " +
							" EVT01_EVENTS EVT01" +
							" INNER JOIN EVT02_EVENTS_OBJECTS EVT02" +
							"      ON EVT01.UI_SYNC = EVT02.UI_EVENT" +
                            "      AND EVT02.CD_INPUT_TYPE = " + QueryFormatUtility.Q("CUSTOMER") +
							"      AND EVT02.CD_VAR_KEY = 'ENTITY'" +
							"      AND EVT02.CD_VALUE_TYPE = " + QueryFormatUtility.Q("UI") +
							" INNER JOIN ARC03_ENTITIES ARC03" +
							"       ON EVT02.UI_VALUE = ARC03.UI_SYNC" +
							" INNER JOIN ENTITIES_CURRENT_REVISION CURR_REV" +
							"       ON CURR_REV.UI_ENTITY = ARC03.UI_SYNC" +
							" INNER JOIN ARC04_ENTITIES_REVISIONS ARC04" +
							"       ON ARC04.UI_SYNC = CURR_REV.UI_ENTITY_REV" +
							" WHERE" +
							"  ARC04.UI_SYNC = " + QueryFormatUtility.Q(searchCustomerRev);
			return App.Instance.Db.QueryGuidArray(query).ToList();
		}

		/// <summary>
		/// Get first event information for selected task
		/// </summary>
		/// <param name="uiEvent"></param>
		/// <returns></returns>
		public static EventInfo GetEventInfo(Guid uiEvent) {
			// Filters on the event's sync id. The revision query therefore usually yields a single
			// revision, so the steps-order table stays small.
			string filter = "AND EVT01.UI_SYNC = " + QueryFormatUtility.Q(uiEvent);

            string sql = @"SELECT DISTINCT WFL01.ID_CURRENT_REVISION
                                            FROM
                                                EVT01_EVENTS EVT01
                                                INNER JOIN
                                                WFL01_MODELS WFL01
                                                    ON WFL01.ID_MODEL = EVT01.ID_MODEL
                                            WHERE 1 = 1 " + filter;
            int[] idsModelRevisions = App.Instance.Db.QueryIntegerArray(sql);

            Guid taskSessionId = Guid.NewGuid();
            CreateStepsOrderTempTable(idsModelRevisions, taskSessionId);
            string queryBase = GetBaseQuery(filter, taskSessionId, false);

            // ObjectFromDb maps one row rather than a list. GetBaseQuery uses DISTINCT only in its
            // sub-selects, so the outer query can return more than one row per event if the
            // customer revision joins fan out.
            var eventInfo = BObjectList.ObjectFromDb<EventInfo>(queryBase);
            DropStepsOrderTempTable(taskSessionId);
            return eventInfo;
		}

		/// <summary>
		/// Get first event information from device active instance
		/// </summary>
		/// <param name="uiInstance"></param>
		/// <returns></returns>
		public static EventInfo GetEventInfoFromInstance(Guid uiInstance) {
			// Same flow as GetEventInfo, keyed on the device instance the event is linked to
			// instead of the event id.
			string filter = " AND EVT01.UI_INSTANCE = " + QueryFormatUtility.Q(uiInstance);

            string sql = @"SELECT DISTINCT WFL01.ID_CURRENT_REVISION
                                            FROM
                                                EVT01_EVENTS EVT01
                                                INNER JOIN
                                                WFL01_MODELS WFL01
                                                    ON WFL01.ID_MODEL = EVT01.ID_MODEL
                                            WHERE 1 = 1 " + filter;
            int[] idsModelRevisions = App.Instance.Db.QueryIntegerArray(sql);

            Guid taskSessionId = Guid.NewGuid();
            CreateStepsOrderTempTable(idsModelRevisions, taskSessionId);
            string queryBase = GetBaseQuery(filter, taskSessionId, false);

            var eventInfo = BObjectList.ObjectFromDb<EventInfo>(queryBase);
            DropStepsOrderTempTable(taskSessionId);
            return eventInfo;
		}

		/// <summary>
		/// Get events that contains an object value, useful to count events in agenda
		/// </summary>
        public static List<EventObject> GetEventsObjectValue(string variableName)
        {
			// Not limited to a user, center or status. It returns every text, serial-number or
			// label object row with a value for the named variable, across all events in the
			// database.
			string sql = " SELECT * " +
					     " FROM EVT02_EVENTS_OBJECTS" +
					     " WHERE CD_INPUT_TYPE IN (" + QueryFormatUtility.Q("TXT") +
					     ", " + QueryFormatUtility.Q(SN) +
					     ", " + QueryFormatUtility.Q("LABEL") +
					     ") AND TX_VALUE IS NOT NULL AND CD_NAME = " + QueryFormatUtility.Q(variableName);
			return BObjectList.FromDb<EventObject>(sql, null);
		}

		/// <summary>
		///  Get all active event for device user in selected status for object filters
		/// </summary>
		/// <param name="IdCenter"></param>
		/// <param name="IdUs"></param>
		/// <param name="CdStatus"></param>
		/// <param name="objectNameFilter"></param>
		/// <param name="objectValueFilter"></param>
		/// <returns></returns>
		public static List<EventInfo> GetEventInfos(long IdCenter, long IdUs, string CdStatus, string objectNameFilter, string objectValueFilter) {
            // The EVT02 conditions require an object with the given name, one of the three
            // text-like input types and the exact value. The revision query and the evt01_f
            // sub-selects in GetBaseQuery both join EVT02_EVENTS_OBJECTS as EVT02, so the same
            // filter text is valid in both.
            string filter = " AND EVT01.ID_CENTER = " + QueryFormatUtility.Q(IdCenter) +
                            " AND EVT01.ID_US = " + QueryFormatUtility.Q(IdUs) +
                            " AND TYP.CD_STATUS_CODE = " + QueryFormatUtility.Q(CdStatus) +
                            " AND EVT02.CD_NAME = " + QueryFormatUtility.Q(objectNameFilter) +
                            " AND EVT02.CD_INPUT_TYPE IN (  'TXT', 'SN', 'LABEL')" +
                            " AND EVT02.TX_VALUE = " + QueryFormatUtility.Q(objectValueFilter);

            // DISTINCT collapses events that have several matching objects to one revision row
            // each.
            string sql = @"SELECT DISTINCT WFL01.ID_CURRENT_REVISION
                                            FROM
                                                EVT01_EVENTS EVT01
                                                INNER JOIN
                                                TYPE_EVENT_STATUS TYP
                                                    ON EVT01.ID_EVENT_STATUS = TYP.ID_EVENT_STATUS
                                                INNER JOIN
                                                EVT02_EVENTS_OBJECTS EVT02
                                                    ON EVT01.UI_SYNC = EVT02.UI_EVENT
                                                INNER JOIN
                                                WFL01_MODELS WFL01
                                                    ON WFL01.ID_MODEL = EVT01.ID_MODEL
                                            WHERE 1 = 1 " + filter;
            int[] idsModelRevisions = App.Instance.Db.QueryIntegerArray(sql);

            Guid taskSessionId = Guid.NewGuid();
            CreateStepsOrderTempTable(idsModelRevisions, taskSessionId);
            // Closed-event cut-off applies here too, as in the other status-filtered overloads.
            string queryBase = GetBaseQuery(filter, taskSessionId, true);

            var list = BObjectList.FromDb<EventInfo>(queryBase, null);
            DropStepsOrderTempTable(taskSessionId);
            return list;
		}

        /// <summary>
        /// Builds the full SELECT that turns filtered events into list rows. The filter is inserted
        /// five times: in the outer event set and in each of the four sub-selects that find the
        /// first serial number and first customer. Each copy sits under the aliases EVT01, TYP and
        /// EVT02, so any filter written against those aliases works in every copy. The
        /// TEMP_STEPS_ORDER table for taskSessionId must already exist.
        /// </summary>
        private static string GetBaseQuery(string filter, Guid taskSessionId, bool filterForClosedEventsValidityHours)
        {
            // Must produce the same name as tempTable2 in CreateStepsOrderTempTable and as the
            // name in DropStepsOrderTempTable. All three strip the dashes from the Guid.
            string stepsOrderTableName = "TEMP_STEPS_ORDER" + taskSessionId.ToString().Replace("-", "");

            // evt01_f is the distinct set of matching event ids, and the outer joins hang model,
            // status and revision data on it. In first_sn and first_cus, the inner min_sn and
            // min_cus groups take, per event, the smallest steps-order rowid among its SN or
            // CUSTOMER objects. Joining back on that rowid keeps only the object of the earliest
            // ranked variable. The inner join to wfl15_revision_min_version drops any event whose
            // current revision has no row in that table.
            string queryBase = "select " + GetFields() + " from\r\n" +
                        @"	                        (
	                        select distinct
		                        evt01.ui_sync as ui_event
	                        from
		                        evt01_events evt01
		                        inner join type_event_status typ on typ.id_event_status = evt01.id_event_status
		                        left join evt02_events_objects evt02 on evt02.ui_event = evt01.ui_sync
	                        where 1 = 1 " + filter + @"
	                        ) evt01_f
	                        inner join evt01_events on evt01_events.ui_sync = evt01_f.ui_event
                            inner join type_event_status on type_event_status.id_event_status = evt01_events.id_event_status
                            inner join wfl01_models on evt01_events.id_model = wfl01_models.id_model
                            inner join wfl02_models_revisions on wfl02_models_revisions.id_model_rev = wfl01_models.id_current_revision
	                        left join (
			                        select
				                        evt01_f.ui_event, evt02.tx_value
			                        from
				                        (
				                        select distinct
					                        evt01.ui_sync as ui_event, wfl01.id_current_revision
				                        from
					                        evt01_events evt01
					                        inner join wfl01_models wfl01 on wfl01.id_model = evt01.id_model
					                        inner join type_event_status typ on typ.id_event_status = evt01.id_event_status
					                        left join evt02_events_objects evt02 on evt02.ui_event = evt01.ui_sync
				                        where 1 = 1 " + filter + @"
				                        ) evt01_f
				                        inner join evt02_events_objects evt02 on evt02.ui_event = evt01_f.ui_event
				                        inner join " + stepsOrderTableName + @" tmp on tmp.id_model_rev = evt01_f.id_current_revision and tmp.cd_input_type = evt02.cd_input_type and tmp.cd_name = evt02.cd_name
				                        inner join (
						                                select
							                                evt01_f.ui_event, min(tmp.rowid) as id_row
						                                from
							                                (
							                                select distinct
								                                evt01.ui_sync as ui_event, wfl01.id_current_revision
							                                from
								                                evt01_events evt01
								                                inner join wfl01_models wfl01 on wfl01.id_model = evt01.id_model
								                                inner join type_event_status typ on typ.id_event_status = evt01.id_event_status
								                                left join evt02_events_objects evt02 on evt02.ui_event = evt01.ui_sync
							                                where 1 = 1 " + filter + @"
							                                ) evt01_f
							                                inner join evt02_events_objects evt02 on evt02.ui_event = evt01_f.ui_event
							                                inner join " + stepsOrderTableName + @" tmp on tmp.id_model_rev = evt01_f.id_current_revision and tmp.cd_input_type = evt02.cd_input_type and tmp.cd_name = evt02.cd_name
							                                where
								                                evt02.cd_input_type = 'SN'
							                                group by
								                                evt01_f.ui_event
							                                ) min_sn on min_sn.ui_event = evt01_f.ui_event and min_sn.id_row = tmp.rowid
			                                where
				                                evt02.cd_input_type = 'SN'
		                                ) first_sn on first_sn.ui_event = evt01_f.ui_event
	                        left join (
			                        select
				                        evt01_f.ui_event, evt02.ui_value
			                        from
				                        (
				                        select distinct
					                        evt01.ui_sync as ui_event, wfl01.id_current_revision
				                        from
					                        evt01_events evt01
					                        inner join wfl01_models wfl01 on wfl01.id_model = evt01.id_model
					                        inner join type_event_status typ on typ.id_event_status = evt01.id_event_status
					                        left join evt02_events_objects evt02 on evt02.ui_event = evt01.ui_sync
				                        where 1 = 1 " + filter + @"
				                        ) evt01_f
				                        inner join evt02_events_objects evt02 on evt02.ui_event = evt01_f.ui_event
				                        inner join " + stepsOrderTableName + @" tmp on tmp.id_model_rev = evt01_f.id_current_revision and tmp.cd_input_type = evt02.cd_input_type and tmp.cd_name = evt02.cd_name
				                        inner join (
						                                select
							                                evt01_f.ui_event, min(tmp.rowid) as id_row
						                                from
							                                (
							                                select distinct
								                                evt01.ui_sync as ui_event, wfl01.id_current_revision
							                                from
								                                evt01_events evt01
								                                inner join wfl01_models wfl01 on wfl01.id_model = evt01.id_model
								                                inner join type_event_status typ on typ.id_event_status = evt01.id_event_status
								                                left join evt02_events_objects evt02 on evt02.ui_event = evt01.ui_sync
							                                where 1 = 1 " + filter + @"
							                                ) evt01_f
							                                inner join evt02_events_objects evt02 on evt02.ui_event = evt01_f.ui_event
							                                inner join " + stepsOrderTableName + @" tmp on tmp.id_model_rev = evt01_f.id_current_revision and tmp.cd_input_type = evt02.cd_input_type and tmp.cd_name = evt02.cd_name
							                                where
								                                evt02.cd_input_type = 'CUSTOMER'
							                                group by
								                                evt01_f.ui_event
							                                ) min_cus on min_cus.ui_event = evt01_f.ui_event and min_cus.id_row = tmp.rowid
			                                where
				                                evt02.cd_input_type = 'CUSTOMER'
		                                ) first_cus on first_cus.ui_event = evt01_f.ui_event
                            left join arc03_entities on first_cus.ui_value = arc03_entities.ui_sync
                            left join entities_current_revision on arc03_entities.ui_sync = entities_current_revision.ui_entity
                            left join arc04_entities_revisions on arc04_entities_revisions.ui_sync = entities_current_revision.ui_entity_rev
                            left join wfl11_instances wfl11 on evt01_events.ui_instance = wfl11.ui_instance
                            inner join wfl15_revision_min_version on wfl15_revision_min_version.id_model_rev = wfl02_models_revisions.id_model_rev";

            // wfl11 is a left join, so a done event with no linked instance has a null dt_end and
            // is excluded. Events in any other status pass regardless of dates. With a setting of
            // 48, done events survive only if their instance ended after now minus 48 hours, using
            // the database's datetime('now').
            if (filterForClosedEventsValidityHours)
            {
                queryBase += @" where
                            ((type_event_status.cd_status_code = 'done' AND wfl11.dt_end > datetime('now', '-" + App.Instance.CustomSettingsProvider.AdvancedDataDownloadSettings.ClosedEventsValidityHours.ToString() + " hours'))\r\n" +
                             "                              or type_event_status.cd_status_code <> 'done')";
            }
            
            return queryBase;
        }

		/// <summary>
		/// Common fields from query
		/// </summary>
		/// <returns></returns>
		static string GetFields() {
			// The order does not matter to LoadFromDb, which reads by name. The aliases must stay
			// equal to the constants and literals it uses.
			List<string> fields = new List<string>();
            fields.Add("EVT01_EVENTS.ID_CENTER");
			fields.Add("EVT01_EVENTS.ID_MODEL");
			fields.Add("EVT01_EVENTS.ID_US");
			fields.Add("EVT01_EVENTS.UI_INSTANCE");
			fields.Add("EVT01_EVENTS.ID_FKS");
			fields.Add("EVT01_EVENTS.EVENT_START");
			fields.Add("EVT01_EVENTS.EVENT_END");
			fields.Add("EVT01_EVENTS.EVENT_ALLDAY");
			fields.Add("EVT01_EVENTS.NOTE");
			fields.Add("EVT01_EVENTS.IS_EVENT_VALID");
			fields.Add("EVT01_EVENTS.ID_EVENT_STATUS");
			// Left unaliased on purpose. It is the only UI_SYNC column in the list, so
			// LoadFromDb's "UI_SYNC" lookup gets the event id.
			fields.Add("EVT01_EVENTS.UI_SYNC");
			fields.Add("TYPE_EVENT_STATUS.CD_STATUS_CODE");
			fields.Add("TYPE_EVENT_STATUS.DS_STATUS");
			fields.Add("TYPE_EVENT_STATUS.BACKGROUND_COLOR");
			fields.Add("TYPE_EVENT_STATUS.BORDER_COLOR");
			fields.Add("TYPE_EVENT_STATUS.TEXT_COLOR");
			fields.Add("WFL01_MODELS.CD_MODEL");
			fields.Add("WFL01_MODELS.DS_TITLE");
            fields.Add("WFL01_MODELS.ID_CURRENT_REVISION");
			fields.Add("WFL02_MODELS_REVISIONS.TX_PARAMS");
			fields.Add("ARC04_ENTITIES_REVISIONS.UI_SYNC AS UI_ENTITY_REVISION");
			fields.Add("ARC03_ENTITIES.UI_SYNC AS UI_ENTITY");
			// COALESCE(' ' || first name, '') adds the space only when a first name exists. A last
			// name with a null first name yields just the last name, with no trailing space.
			fields.Add(" CASE " +
						" WHEN ARC04_ENTITIES_REVISIONS.IS_PERSON = 1 THEN COALESCE(ARC04_ENTITIES_REVISIONS.TX_LAST_NAME, '') || COALESCE(' ' || ARC04_ENTITIES_REVISIONS.TX_FIRST_NAME, '') " +
						" ELSE ARC04_ENTITIES_REVISIONS.DS_BUSINESS_NAME END AS ENTITY_DESCRIPTION");
			// Each part is followed by ", " only when present, and the country is added last
			// without a separator. Address and city with nothing else gives "address, city, ". If
			// every part is null the concatenation is '' and the CASE turns it into NULL.
			fields.Add(" CASE COALESCE(ARC04_ENTITIES_REVISIONS.TX_ADDRESS || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_ZIP || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_CITY || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_PROVINCE || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_COUNTRY, '') " +
						" WHEN '' THEN NULL ELSE COALESCE(ARC04_ENTITIES_REVISIONS.TX_ADDRESS || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_ZIP || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_CITY || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_PROVINCE || ', ', '') " +
						" || COALESCE(ARC04_ENTITIES_REVISIONS.TX_COUNTRY, '') " +
						" END AS ENTITY_ADDRESS");
			fields.Add("ARC04_ENTITIES_REVISIONS.TX_EMAIL");
			fields.Add("ARC04_ENTITIES_REVISIONS.TX_PHONE1");
			fields.Add("ARC04_ENTITIES_REVISIONS.FL_LATITUDE");
			fields.Add("ARC04_ENTITIES_REVISIONS.FL_LONGITUDE");
			// FIRST_SN comes from a left join, so events without a ranked serial-number object
			// read null here.
			fields.Add("FIRST_SN.TX_VALUE AS SN");
			fields.Add("WFL15_REVISION_MIN_VERSION.TX_MIN_VERSION AS TX_MIN_VERSION");
            return string.Join(",", fields.ToArray());
		}

		
		/// <summary>
		/// Builds TEMP_STEPS_ORDER&lt;guid&gt; in two stages through a scratch table
		/// TEMP_STEPS_ORDER_TMP&lt;guid&gt;. Both names carry the session Guid, so separate calls
		/// use separate tables. Only the second table survives, and GetBaseQuery joins it to rank
		/// variables.
		/// </summary>
		static void CreateStepsOrderTempTable(IEnumerable<int> idsModelRevisions, Guid taskSessionId)
        {
            string tempTable = "TEMP_STEPS_ORDER_TMP" + taskSessionId.ToString().Replace("-", "");
            string tempTable2 = "TEMP_STEPS_ORDER" + taskSessionId.ToString().Replace("-", "");

            string drop_tempTable = "drop table " + tempTable;
            // Clears a leftover scratch table of the same name before CREATE TABLE AS, which would
            // otherwise fail on an existing table.
            if (App.Instance.Db.ExistsTable(tempTable))
            {
                App.Instance.Db.QueryExec(drop_tempTable);
            }

            // Produces a parenthesised IN list such as "(12,15)" from the revisions found by the
            // caller.
            string pars = "(" + string.Join(",", idsModelRevisions.Select(i => QueryFormatUtility.Q(i))) + ")";

            // Recursive walk over each revision's steps. It starts at the entry step with nr_row
            // 0, then repeatedly follows id_step_yes to the next step, adding 1 to nr_row. nr_row
            // is therefore the distance from the entry along the yes path: entry 0, its yes step
            // 1, that step's yes step 2. Only yes links are followed. The recursion excludes the
            // entry step, so a link back to it stops the chain instead of restarting it.
            string query1 =
                @"create table " + tempTable + @" as
                                    WITH wfl_steps(id_model_rev, id_step, id_step_yes, nr_row) AS
                                    (
	                                    select
		                                    wfl03.id_model_rev, wfl03.id_step, wfl03.id_step_yes, 0 as nr_row
	                                    from
		                                    wfl01_models wfl01
		                                    inner join wfl02_models_revisions wfl02 on wfl02.id_model = wfl01.id_model and wfl02.id_model_rev = wfl01.id_current_revision
		                                    inner join wfl03_models_steps wfl03 on wfl03.id_model_rev = wfl02.id_model_rev
	                                    where 1=1
		                                    and wfl03.id_step = wfl02.id_step_entry
		                                    and wfl03.id_model_rev in " + pars +
                    @"union all
	                                    select
		                                    wfl03.id_model_rev, wfl03.id_step, wfl03.id_step_yes, nr_row+1
	                                    from
		                                    wfl01_models wfl01
		                                    inner join wfl02_models_revisions wfl02 on wfl02.id_model = wfl01.id_model and wfl02.id_model_rev = wfl01.id_current_revision
		                                    inner join wfl03_models_steps wfl03 on wfl03.id_model_rev = wfl02.id_model_rev
		                                    inner join wfl_steps on wfl_steps.id_model_rev = wfl02.id_model_rev and wfl_steps.id_step_yes = wfl03.id_step
	                                    where 1=1
		                                    and wfl03.id_step <> wfl02.id_step_entry
		                                    and wfl03.id_model_rev in " + pars +
                    @")
                                     select
                                        *
                                     from
                                         wfl_steps";

            // Executed before query2, which reads from this scratch table.
            App.Instance.Db.QueryExec(query1);


            string drop_tempTable2 = "drop table " + tempTable2;
            if (App.Instance.Db.ExistsTable(tempTable2))
            {
                App.Instance.Db.QueryExec(drop_tempTable2);
            }

            // Keeps visible customer and serial-number variables outside repeater steps. Variables
            // marked hidden in tx_params are dropped, while a null tx_params still passes. Rows
            // are inserted in ORDER BY sequence: revision, input type, step distance and then the
            // variable's own order. Their rowids therefore rise with that ranking, which is what
            // GetBaseQuery's min(tmp.rowid) relies on.
            string query2 =
                @"create table " + tempTable2 + @" as 
                                            select tmp.id_model_rev, wfl04.cd_input_type, wfl04.cd_name
                                            from " + tempTable + @" tmp
                                            inner join wfl03_models_steps wfl03 on wfl03.id_model_rev = tmp.id_model_rev and wfl03.id_step = tmp.id_step
                                            inner join wfl04_models_variables wfl04 on wfl04.id_model_rev = tmp.id_model_rev and wfl04.id_step = tmp.id_step
                                            where 1=1
                                            and wfl03.cd_step_type <> 'repeater'
                                            and wfl04.cd_input_type in ('customer','sn')
                                            and (wfl04.tx_params not like '%<gui_mode>hidden</gui_mode>%' or wfl04.tx_params is null)
                                            order by
                                            tmp.id_model_rev, wfl04.cd_input_type, tmp.nr_row, wfl04.pr_order";

            App.Instance.Db.QueryExec(query2);

            // The scratch table is only needed to build the ranked table and is dropped straight
            // away.
            App.Instance.Db.QueryExec(drop_tempTable);
        }

        /// <summary>
        /// Drops only the ranked table for this session. The existence check makes a repeat call
        /// harmless.
        /// </summary>
        static void DropStepsOrderTempTable(Guid taskSessionId)
        {
            string tempTable = "TEMP_STEPS_ORDER" + taskSessionId.ToString().Replace("-", "");

            string query = "drop table " + tempTable;

            if (App.Instance.Db.ExistsTable(tempTable))
            {
                App.Instance.Db.QueryExec(query);
            }
        }

        /// <summary>
        /// Called for each row by the BObjectList loaders. Columns are read by name, using the
        /// aliases from GetFields for the computed customer, address and serial-number columns.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdCenter = GetBoValueInteger(r, "ID_CENTER");
            IdModel = GetBoValueInteger(r, "ID_MODEL");
            IdUs = GetBoValueInteger(r, "ID_US");
            UiInstance = GetBoValueGuid(r, "UI_INSTANCE");
            IdFks = GetBoValueString(r, "ID_FKS");
            EventStart = GetBoValueDatetime(r, "EVENT_START");
            EventEnd = GetBoValueDatetime(r, "EVENT_END");
            EventAllday = GetBoValueBoolean(r, "EVENT_ALLDAY");
            Note = GetBoValueString(r, "NOTE");
            IsEventValid = GetBoValueBoolean(r, "IS_EVENT_VALID");
            IdEventStatus = GetBoValueInteger(r, "ID_EVENT_STATUS");
            UiEvent = GetBoValueGuid(r, "UI_SYNC");
            CdStatusCode = GetBoValueString(r, "CD_STATUS_CODE");
            DsStatus = GetBoValueString(r, "DS_STATUS");
            BackgroundColor = GetBoValueString(r, "BACKGROUND_COLOR");
            BorderColor = GetBoValueString(r, "BORDER_COLOR");
            TextColor = GetBoValueString(r, "TEXT_COLOR");
            CdModel = GetBoValueString(r, "CD_MODEL");
            DsTitle = GetBoValueString(r, "DS_TITLE");
            // ID_CURRENT_REVISION is read with the integer helper into a long field, as for the
            // other ids here.
            IdCurrentRevision = GetBoValueInteger(r, "ID_CURRENT_REVISION");
            TxParams = GetBoValueString(r, "TX_PARAMS");
            UiEntity = GetBoValueGuid(r, UI_ENTITY);
            UiEntityCurrentRevision = GetBoValueGuid(r, UI_ENTITY_REVISION);
            FirstCustomerDescription = GetBoValueString(r, ENTITY_DESC);
            FirstCustomerCompleteAddress = GetBoValueString(r, ENTITY_ADDR);
            FirstCustomerMail = GetBoValueString(r, "TX_EMAIL");
            FirstCustomerPhone = GetBoValueString(r, "TX_PHONE1");
            FirstCustomerFlLatitude = GetBoValueDouble(r, "FL_LATITUDE");
            FirstCustomerFlLongitude = GetBoValueDouble(r, "FL_LONGITUDE");
            FirstSerialNumber = GetBoValueString(r, SN);
            TxMinVersion = GetBoValueString(r, "TX_MIN_VERSION");
        }
	}
}
