/*
 * Loads workflow instances for a model, a barcode or a customer. Each instance is enriched with
 * the description and address of the first customer entered along its main step path, and with the
 * titles of its last and next steps. Every public lookup first finds the model revisions involved
 * and builds a per-call steps table, named after a fresh Guid, with CreateStepsOrderTempTable. It
 * then runs the SQL from GetFilteredQuery (built on GetBaseQuery) through BObjectList.FromDb and
 * drops the table with DropStepsOrderTempTable. The base query refers to that table by name, so
 * the table must exist before the final query runs and be dropped only afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Business
{
	public class InstanceInfoCustomer : InstanceInfo
	{
		/// <summary>
		/// Column aliases shared by GetBaseQuery, which names the computed columns, and LoadFromDb,
		/// which reads them back, so the SQL alias and the name read back always match.
		/// </summary>
		private const string ENTITY_DESC = "ENTITY_DESCRIPTION";
		private const string ENTITY_ADDR = "ENTITY_ADDRESS";

		/// <summary>
		/// Bound to the ARC04 entity columns that GetBaseQuery aliases as UI_ENTITY and UI_SYNC.
		/// </summary>
		[BField("UI_ENTITY")]
		public Guid UiEntity;

		[BField("UI_SYNC")]
		public Guid UiEntityCurrentRevision;

		/// <summary>
		/// Person entities give last name then first name, and others give the business name; a
		/// person with last name and no first name yields just the last name, because coalesce(' '
		/// || null, '') is ''.
		/// </summary>
		[BField(ENTITY_DESC)]
		public string FirstCustomerDescription;

		/// <summary>
		/// Address parts that are present are joined in the order address, zip, city, province,
		/// country, e.g. address 'Main St' and country 'IT' with the rest null give 'Main St, IT';
		/// all parts null give null.
		/// </summary>
		[BField(ENTITY_ADDR)]
		public string FirstCustomerCompleteAddress;

		/// <summary>
		/// Returns open instances of the model in the center that belong to idUser or to a
		/// multi-user revision and have no event. The first query only collects the distinct
		/// revision ids of such instances, and the final query then selects by status and those
		/// revisions.
		/// </summary>
		public static List<InstanceInfoCustomer> GetWorkflowSnOpenInstancesNotLinkedToEvent(long IdModel, long idCenter, long idUser)
		{
			#region QUERY FIND REV
			// The LEFT JOIN combined with EVT01.UI_SYNC IS NULL keeps only instances for which no
			// EVT01 row matches UI_INSTANCE.
			string query = @"SELECT DISTINCT 
                                             WFL02.ID_MODEL_REV
                                         FROM
                                             WFL01_MODELS WFL01
                                             INNER JOIN                                   
                                             WFL02_MODELS_REVISIONS WFL02
                                                 ON WFL01.ID_MODEL = WFL02.ID_MODEL
                                             INNER JOIN
                                             WFL11_INSTANCES WFL11
                                                 ON WFL02.ID_MODEL_REV = WFL11.ID_MODEL_REV
                                             LEFT JOIN
                                             EVT01_EVENTS EVT01
                                                 ON WFL11.UI_INSTANCE = EVT01.UI_INSTANCE
                                         WHERE
                                             EVT01.UI_SYNC IS NULL
                                             AND WFL11.CD_STATUS = 'OPEN'
                                             AND WFL01.ID_MODEL = " + QueryFormatUtility.Q(IdModel) + @"    AND (WFL11.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + @" OR WFL02.IS_MULTIUSER = 1)     AND WFL01.ID_CENTER = " + QueryFormatUtility.Q(idCenter);
			#endregion

			int[] dbResultRev = App.Instance.Db.QueryIntegerArray(query);
			// Each call builds and drops its own tables, named after this Guid.
			Guid sessionId = Guid.NewGuid();

			//creates a temporary table with steps for desired models revisions
			CreateStepsOrderTempTable(dbResultRev, sessionId);

			// Passing 'OPEN' selects open instances and adds no closing-time limit in
			// GetFilteredQuery.
			string finalQuery = GetFilteredQuery(sessionId, dbResultRev, "OPEN", idCenter);
			var result = BObjectList.FromDb<InstanceInfoCustomer>(finalQuery);
			// Dropped only after FromDb has run, because the final query reads the steps table.
			DropStepsOrderTempTable(sessionId);

			return result;
		}

		/// <summary>
		/// Same flow as the open lookup but for 'CLOSED' instances; GetFilteredQuery also keeps
		/// only those whose DT_END lies within the configured validity window.
		/// </summary>
		public static List<InstanceInfoCustomer> GetWorkflowSnClosedInstancesNotLinkedToEvent(long IdModel, long idCenter, long idUser)
		{
			#region QUERY FIND REV
			string query = @"SELECT DISTINCT 
                                             WFL02.ID_MODEL_REV
                                         FROM
                                             WFL01_MODELS WFL01
                                             INNER JOIN                                   
                                             WFL02_MODELS_REVISIONS WFL02
                                                 ON WFL01.ID_MODEL = WFL02.ID_MODEL
                                             INNER JOIN
                                             WFL11_INSTANCES WFL11
                                                 ON WFL02.ID_MODEL_REV = WFL11.ID_MODEL_REV
                                             LEFT JOIN
                                             EVT01_EVENTS EVT01
                                                 ON WFL11.UI_INSTANCE = EVT01.UI_INSTANCE
                                         WHERE
                                             EVT01.UI_SYNC IS NULL
                                             AND WFL11.CD_STATUS = 'CLOSED'
                                             AND WFL01.ID_MODEL = " + QueryFormatUtility.Q(IdModel) + @"    AND (WFL11.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + @" OR WFL02.IS_MULTIUSER = 1)     AND WFL01.ID_CENTER = " + QueryFormatUtility.Q(idCenter);
			#endregion

			int[] dbResultRev = App.Instance.Db.QueryIntegerArray(query);
			Guid sessionId = Guid.NewGuid();

			//creates a temporary table with steps for desired models revisions
			CreateStepsOrderTempTable(dbResultRev, sessionId);

			// The 'CLOSED' string is what switches on the DT_END limit inside GetFilteredQuery.
			string finalQuery = GetFilteredQuery(sessionId, dbResultRev, "CLOSED", idCenter);
			var result = BObjectList.FromDb<InstanceInfoCustomer>(finalQuery);
			DropStepsOrderTempTable(sessionId);

			return result;
		}

		/// <summary>
		/// Finds open, event-free instances in the center, owned by idUser or multi-user, that have
		/// a variable of input type 'SN' whose text value equals Barcode.
		/// </summary>
		public static List<InstanceInfoCustomer> GetBarcodeOpenInstancesNotLinkedToEvent(string Barcode, long idCenter, long idUser)
		{
			#region QUERY FIND INSTANCES
			// The FROM and WHERE part is shared by two selects, so the revision list and the
			// instance list come from the same filter.
			string table = @"FROM
                                   WFL01_MODELS WFL01
                                   INNER JOIN                                   
                                   WFL02_MODELS_REVISIONS WFL02
                                       ON WFL01.ID_MODEL = WFL02.ID_MODEL
                                   INNER JOIN
                                   WFL11_INSTANCES WFL11
                                       ON WFL02.ID_MODEL_REV = WFL11.ID_MODEL_REV
                                   INNER JOIN
                                   WFL14_INSTANCES_VARIABLES WFL14
                                       ON WFL14.UI_INSTANCE = WFL11.UI_INSTANCE
                                   INNER JOIN
                                   WFL04_MODELS_VARIABLES WFL04
                                       ON WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV
                                       AND WFL14.ID_VARIABLE = WFL04.ID_VARIABLE
                                   LEFT JOIN
                                   EVT01_EVENTS EVT01
                                       ON WFL11.UI_INSTANCE = EVT01.UI_INSTANCE
                               WHERE
                                   EVT01.UI_SYNC IS NULL
                                   AND WFL11.CD_STATUS = 'OPEN'
                                   AND WFL04.CD_INPUT_TYPE = 'SN'
                                   AND WFL14.TX_VALUE = " + QueryFormatUtility.Q(Barcode) + @"    AND (WFL11.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + @" OR WFL02.IS_MULTIUSER = 1)     AND WFL01.ID_CENTER = " + QueryFormatUtility.Q(idCenter);

			// Revision ids feed the steps table, while instance UIs choose the rows of the final
			// query.
			string query = "SELECT DISTINCT \r\n                                             WFL11.ID_MODEL_REV " + table;

			string queryUI = @"SELECT DISTINCT
                                          WFL11.UI_INSTANCE " + table;
			#endregion

			int[] dbResultMR = App.Instance.Db.QueryIntegerArray(query);
			Guid[] dbResultUI = App.Instance.Db.QueryGuidArray(queryUI);
			Guid sessionId = Guid.NewGuid();

			//creates a temporary table with steps for desired models revisions
			CreateStepsOrderTempTable(dbResultMR, sessionId);

			// Filtering by instance UI instead of revision keeps only the instances that matched
			// the barcode, not every instance of their revisions.
			string finalQuery = GetFilteredQuery(sessionId, dbResultUI, "OPEN");
			var result = BObjectList.FromDb<InstanceInfoCustomer>(finalQuery);
			DropStepsOrderTempTable(sessionId);

			return result;
		}

		/// <summary>
		/// Hides the base method: it takes the base's instance list, builds the steps table from
		/// their distinct revisions (each cast from long to int), and reloads the same instances by
		/// UI so the customer columns get filled.
		/// </summary>
		public static new List<InstanceInfoCustomer> GetCustomerOpenInstancesNotLinkedToEvent(Guid UiCustomer, long idCenter, long idUser)
		{
			var instances = InstanceInfo.GetCustomerOpenInstancesNotLinkedToEvent(UiCustomer, idCenter, idUser);
			Guid sessionId = Guid.NewGuid();
			CreateStepsOrderTempTable(instances.Select(i => (int)i.IdModelRev).Distinct(), sessionId);
			var result = BObjectList.FromDb<InstanceInfoCustomer>(GetFilteredQuery(sessionId, instances.Select(i => i.UiInstance), "OPEN"));
			DropStepsOrderTempTable(sessionId);

			return result;
		}

		/// <summary>
		/// Appends the status and revision filter to the base query. Each revision is quoted by
		/// QueryFormatUtility.Q and joined with commas, e.g. revisions 3 and 7 give 'in (' + Q(3) +
		/// ',' + Q(7) + ')'; an empty list gives '()'.
		/// </summary>
		private static string GetFilteredQuery(Guid taskSessionId, IEnumerable<int> modelRevisions, string status, long idCenter)
		{
			string statusCondition =
				"(" + string.Join(",", modelRevisions.Select(i => QueryFormatUtility.Q(i))) + ")";

			string query = GetBaseQuery(taskSessionId, status);

			query += @"where
                        wfl11.cd_status = " + QueryFormatUtility.Q(status) + @"and wfl11.id_model_rev in " + statusCondition;

			//limit closed events

			if (status == "CLOSED")
			{
				// Only for closed instances: keeps those ended within the last
				// ClosedEventsValidityHours hours; with 24 the clause reads dt_end >
				// DATETIME('NOW', '-24 HOURS').
				query += " and wfl11.dt_end > DATETIME('NOW', '-" + App.Instance.CustomSettingsProvider.AdvancedDataDownloadSettings.ClosedEventsValidityHours + " HOURS')";
			}

			return query;
		}

		/// <summary>
		/// Builds the final query for explicit instance ids. No closing-time limit is added here,
		/// and the callers pass "OPEN".
		/// </summary>
		private static string GetFilteredQuery(Guid taskSessionId, IEnumerable<Guid> uiInstances, string status)
		{
			string uiInstanceCondition =
				"(" + string.Join(",", uiInstances.Select(i => QueryFormatUtility.Q(i))) + ")";

			string query = GetBaseQuery(taskSessionId, status);

			query += @"where
                        wfl11.cd_status = " + QueryFormatUtility.Q(status) + @"and wfl11.ui_instance in " + uiInstanceCondition;

			return query;
		}

		/// <summary>
		/// Builds the shared SELECT and joins without a WHERE; each GetFilteredQuery overload
		/// appends its own WHERE clause. The status is also applied inside the subquery that
		/// locates the first customer variable.
		/// </summary>
		private static string GetBaseQuery(Guid taskSessionId, string status)
		{
			// Same name that CreateStepsOrderTempTable builds: the prefix plus the Guid's 32 hex
			// digits with the dashes removed.
			string tempTableDesc = "TEMP_STEPS_ORDER" + taskSessionId.ToString().Replace("-", "");

			// The address CASE tests the concatenation against '' so that an entity with no
			// address parts yields null rather than an empty string.
			string query = @"select distinct
                                    wfl11.*,
                                    wfl01.ds_title,
                                    wfl02.is_multiuser,
                                    arc04.ui_entity as UI_ENTITY," +
												   @"arc04.ui_sync as UI_SYNC,case
                                        when arc04.is_person = 1 then coalesce(arc04.tx_last_name, '') || coalesce(' ' || arc04.tx_first_name, '')
                                        else arc04.ds_business_name
                                    end as " + ENTITY_DESC + ","

												   + @"case coalesce(arc04.tx_address || ', ', '') 
                                         || coalesce(arc04.tx_zip || ', ', '') 
                                         || coalesce(arc04.tx_city || ', ', '') 
                                         || coalesce(arc04.tx_province || ', ', '') 
                                         || coalesce(arc04.tx_country, '')
                                    when '' then null
                                    else
                                        coalesce(arc04.tx_address || ', ', '')
                                        || coalesce(arc04.tx_zip || ', ', '')
                                        || coalesce(arc04.tx_city || ', ', '')
                                        || coalesce(arc04.tx_province || ', ', '')
                                        || coalesce(arc04.tx_country, '')
                                    end as " + ENTITY_ADDR + @", last_step.tx_title as TX_LAST,next_step.tx_title as TX_NEXT from
                                    wfl11_instances wfl11
                                    left join (
			                                select
				                                wfl11_val.*, tmp.cd_name, wfl14.ui_value
			                                from
				                                (
				                                select
						                                wfl11_sub.ui_instance, wfl11_sub.id_model_rev, min(steps.rowid) as rowid
				                                from
						                                wfl11_instances wfl11_sub
						                                inner join wfl14_instances_variables wfl14_sub on wfl14_sub.ui_instance = wfl11_sub.ui_instance and wfl14_sub.ui_value is not null
						                                inner join " + tempTableDesc + @" steps on steps.cd_name = wfl14_sub.cd_name and steps.id_model_rev = wfl14_sub.id_model_rev
				                                where 
						                                wfl11_sub.cd_status = " + QueryFormatUtility.Q(status) + @"
									group by
						                                wfl11_sub.ui_instance, wfl11_sub.id_model_rev
				                                ) wfl11_val
				                                inner join " + tempTableDesc + @" tmp on tmp.rowid = wfl11_val.rowid
				                                inner join wfl14_instances_variables wfl14 on wfl14.ui_instance = wfl11_val.ui_instance and wfl14.cd_name = tmp.cd_name
				                                ) wfl11_sub on wfl11_sub.ui_instance = wfl11.ui_instance
                                    inner join wfl02_models_revisions wfl02 on wfl11.id_model_rev = wfl02.id_model_rev
                                    inner join wfl01_models wfl01 on wfl01.id_model = wfl02.id_model
                                    left join arc04_entities_revisions arc04 on arc04.ui_sync = wfl11_sub.ui_Value
                                    left join wfl03_models_steps last_step on last_step.id_model_rev = wfl11.id_model_rev and last_step.id_step = wfl11.id_step_last_done
                                    left join wfl03_models_steps next_step on next_step.id_model_rev = wfl11.id_model_rev and next_step.id_step = wfl11.id_step_next ";
			// The inner wfl11_val select picks, per instance, the lowest steps-table rowid among
			// customer variables that hold a UI_VALUE. Because rows were inserted in path order,
			// that is the first customer entered. Joining back by rowid gives its CD_NAME, WFL14
			// then gives the value, and that value is matched to ARC04.UI_SYNC.
			return query;
		}

		/// <summary>
		/// Builds two tables for the given revisions. The first is an intermediate table of the
		/// steps reachable from the entry step through ID_STEP_YES, numbered by depth. The second
		/// is the final TEMP_STEPS_ORDER table, listing the visible customer variables of those
		/// steps in path order. The intermediate table is dropped before returning.
		/// </summary>
		private static void CreateStepsOrderTempTable(IEnumerable<int> idsModelRevisions, Guid taskSessionId)
		{
			string tmpTableDesc = "TEMP_STEPS_ORDER_TMP" + taskSessionId.ToString().Replace("-", "");
			string tempTableDesc = "TEMP_STEPS_ORDER" + taskSessionId.ToString().Replace("-", "");

			string query = @"drop table " + tmpTableDesc;

			//if the temporary table already exists, destroys it
			if (App.Instance.Db.ExistsTable(tmpTableDesc))
			{
				App.Instance.Db.QueryExec(query);
			}

			string inCondition =
				"(" + string.Join(",", idsModelRevisions.Select(i => QueryFormatUtility.Q(i))) + ")";

			// The anchor row is each revision's entry step with NR_ROW 0, and each recursion adds
			// the step named by the previous row's ID_STEP_YES with NR_ROW one higher, excluding
			// the entry step. Example: entry 10, yes 20, yes 30 gives rows (10,0), (20,1), (30,2).
			query = @"create table " + tmpTableDesc + @" as
                                    WITH wfl_steps(id_model_rev, id_step, id_step_yes, nr_row) AS
                                    (
	                                    select
		                                    wfl03.id_model_rev, wfl03.id_step, wfl03.id_step_yes, 0 as nr_row
	                                    from
		                                    wfl01_models wfl01
		                                    inner join wfl02_models_revisions wfl02 on wfl02.id_model = wfl01.id_model
		                                    inner join wfl03_models_steps wfl03 on wfl03.id_model_rev = wfl02.id_model_rev
	                                    where 1=1
		                                    and wfl03.id_step = wfl02.id_step_entry
		                                    and wfl03.id_model_rev in " + inCondition + @"union all
	                                    select
		                                    wfl03.id_model_rev, wfl03.id_step, wfl03.id_step_yes, nr_row+1
	                                    from
		                                    wfl01_models wfl01
		                                    inner join wfl02_models_revisions wfl02 on wfl02.id_model = wfl01.id_model
		                                    inner join wfl03_models_steps wfl03 on wfl03.id_model_rev = wfl02.id_model_rev
		                                    inner join wfl_steps on wfl_steps.id_model_rev = wfl02.id_model_rev and wfl_steps.id_step_yes = wfl03.id_step
	                                    where 1=1
		                                    and wfl03.id_step <> wfl02.id_step_entry
		                                    and wfl03.id_model_rev in " + inCondition + @")
                                     select
                                        *
                                     from
                                         wfl_steps";

			App.Instance.Db.QueryExec(query);

			query = @"drop table " + tempTableDesc;

			//if the temporary table already exists, destroys it
			if (App.Instance.Db.ExistsTable(tempTableDesc))
			{
				App.Instance.Db.QueryExec(query);
			}

			// Keeps only 'customer' variables of non-repeater steps whose parameters do not set
			// hidden GUI mode. The ORDER BY sets the insertion order, which GetBaseQuery relies on
			// through rowid to find the first customer variable.
			query = @"create table " + tempTableDesc + @" as 
                                            select tmp.id_model_rev, wfl04.cd_input_type, wfl04.cd_name
                                            from " + tmpTableDesc + @" tmp
                                            inner join wfl03_models_steps wfl03 on wfl03.id_model_rev = tmp.id_model_rev and wfl03.id_step = tmp.id_step
                                            inner join wfl04_models_variables wfl04 on wfl04.id_model_rev = tmp.id_model_rev and wfl04.id_step = tmp.id_step
                                            where 1=1
                                            and wfl03.cd_step_type <> 'repeater'
                                            and wfl04.cd_input_type = 'customer'
                                            and (wfl04.tx_params not like '%<gui_mode>hidden</gui_mode>%' or wfl04.tx_params is null)
                                            order by
                                            tmp.id_model_rev, wfl04.cd_input_type, tmp.nr_row, wfl04.pr_order";

			App.Instance.Db.QueryExec(query);

			//destroys old temp table
			query = @"drop table " + tmpTableDesc;
			// The intermediate table is only needed to build the final one.
			App.Instance.Db.QueryExec(query);
		}

		/// <summary>
		/// Removes the session's final steps table; the ExistsTable check turns a repeated call, or
		/// a call with no prior create, into a no-op.
		/// </summary>
		private static void DropStepsOrderTempTable(Guid taskSessionId)
		{
			//temporary table descriptor
			string tempTableDesc = "TEMP_STEPS_ORDER" + taskSessionId.ToString().Replace("-", "");

			string query = @"drop table " + tempTableDesc;

			//if the temporary table already exists, destroys it
			if (App.Instance.Db.ExistsTable(tempTableDesc))
			{
				App.Instance.Db.QueryExec(query);
			}
		}

		/// <summary>
		/// Reads the WFL11 columns and joined titles by name. TX_LAST, TX_NEXT and the two ENTITY_
		/// aliases come from GetBaseQuery, so renaming an alias there needs the same change here.
		/// </summary>
		public override void LoadFromDb(System.Data.IDataReader r)
		{
			//default columns

			UiInstance = GetBoValueGuid(r, "UI_INSTANCE");
			IdModelRev = GetBoValueLong(r, "ID_MODEL_REV");
			DtBegin = GetBoValueDatetime(r, "DT_BEGIN");
			DtEnd = GetBoValueDatetime(r, "DT_END");
			CdStatus = GetBoValueString(r, "CD_STATUS");
			IdStepLastDone = GetBoValueLong(r, "ID_STEP_LAST_DONE");
			TxLast = GetBoValueString(r, TX_LAST);
			IdStepNext = GetBoValueLong(r, "ID_STEP_NEXT");
			TxNext = GetBoValueString(r, TX_NEXT);
			CdRefToType = GetBoValueString(r, "CD_REF_TO_TYPE");
			IdRefTo = GetBoValueLong(r, "ID_REF_TO");
			CdRefTo = GetBoValueString(r, "CD_REF_TO");
			UiRefTo = GetBoValueGuid(r, "UI_REF_TO");
			IsLocked = GetBoValueBoolean(r, "IS_LOCKED");
			IdUsOperator = GetBoValueLong(r, "ID_US_OPERATOR");
			IsMultiuser = GetBoValueBoolean(r, "IS_MULTIUSER");
			DsModelTitle = GetBoValueString(r, "DS_TITLE");

			//specific columns
			FirstCustomerCompleteAddress = GetBoValueString(r, ENTITY_ADDR);
			FirstCustomerDescription = GetBoValueString(r, ENTITY_DESC);
		}
	}
}
