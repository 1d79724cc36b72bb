/*
 * Maps one row per workflow instance, joined with its model, model revision and step titles, onto
 * an InstanceInfo object, and offers static queries that return such rows. Each query builds its
 * SQL by string concatenation and embeds argument values through QueryFormatUtility.Q. It then
 * hands the text to BObjectList.FromDb, BObjectList.ObjectFromDb or App.Instance.Db.QueryValue.
 * LoadFromDb fills one object from the current reader row by column name, so every alias the
 * queries select must match a name it reads. Every query except GetInstanceInfo limits results to
 * one center and to instances that the given user operates or whose model revision is multiuser.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Resources;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base;


namespace TaltaTor.Core.Business {
	/// <summary>
	/// One workflow instance as shown to a user: its revision, dates, status, last-done and next
	/// steps with their titles, its reference fields, lock and operator, plus the multiuser flag of
	/// its revision and the model title.
	/// </summary>
	public class InstanceInfo : BObject {
        /// <summary>
        /// Column names of the two step titles; the queries alias SLAST.TX_TITLE and SNEXT.TX_TITLE
        /// to exactly these names, so renaming only one side makes LoadFromDb ask for a column the
        /// result does not have.
        /// </summary>
        protected const string TX_NEXT = "TX_NEXT";
        protected const string TX_LAST = "TX_LAST";
        
		#region Variables
        #region UiInstance
        /// <summary>
        /// Key of the instance; GetInstanceInfo looks rows up by it, and the event-filtered queries
        /// join EVT01_EVENTS on it.
        /// </summary>
        [BField("UI_INSTANCE")]
        public Guid UiInstance;
        #endregion
        #region IdModelRev
        /// <summary>
        /// Revision the instance runs on; the queries join it to WFL02 for the multiuser flag and
        /// model, and with the step ids to WFL03 for step titles.
        /// </summary>
        [BField("ID_MODEL_REV")]
        public Int64 IdModelRev;
        #endregion
        #region DtBegin
        [BField("DT_BEGIN")]
        public DateTime DtBegin;
        #endregion
        #region DtEnd
        [BField("DT_END")]
        public DateTime DtEnd;
        #endregion
        #region CdStatus
        /// <summary>
        /// Status code; the queries treat 'OPEN', 'APPROVATION' and 'WAITING' as open and 'CLOSED'
        /// as closed.
        /// </summary>
        [BField("CD_STATUS")]
        public String CdStatus;
        #endregion
        #region IdStepLastDone
        /// <summary>
        /// Step ids resolve to titles only within the same revision, because the step joins match
        /// on both ID_MODEL_REV and ID_STEP.
        /// </summary>
        [BField("ID_STEP_LAST_DONE")]
        public Int64 IdStepLastDone;
        #endregion
        #region TxLast
        /// <summary>
        /// Title of the last-done step. It comes through a LEFT JOIN, so the column is null when no
        /// step row matches that revision and step id.
        /// </summary>
        [BField("TX_LAST")]
        public String TxLast;
        #endregion
        #region IdStepNext
        [BField("ID_STEP_NEXT")]
        public Int64 IdStepNext;
        #endregion
        #region TxNext
        [BField("TX_NEXT")]
        public String TxNext;
        #endregion
        #region CdRefToType
        [BField("CD_REF_TO_TYPE")]
        public String CdRefToType;
        #endregion
        #region IdRefTo
        [BField("ID_REF_TO")]
        public Int64 IdRefTo;
        #endregion
        #region CdRefTo
        [BField("CD_REF_TO")]
        public String CdRefTo;
        #endregion
        #region UiRefTo
        [BField("UI_REF_TO")]
        public Guid UiRefTo;
        #endregion
        #region IsLocked
        [BField("IS_LOCKED")]
        public Boolean IsLocked;
        #endregion
        #region IdUsOperator
        /// <summary>
        /// The operator that the visibility filters compare with the idUser argument.
        /// </summary>
        [BField("ID_US_OPERATOR")]
        public Int64 IdUsOperator;
        #endregion
        #region IsMultiuser
        /// <summary>
        /// Taken from the model revision, not the instance; when it is 1, the queries show the
        /// instance to any user, not only to IdUsOperator.
        /// </summary>
        [BField("IS_MULTIUSER")]
        public Boolean IsMultiuser;
        #endregion
        #region DsModelTitle
        /// <summary>
        /// Filled from the model's DS_TITLE column, so the field name and the column name differ.
        /// </summary>
        [BField("DS_TITLE")]
        public String DsModelTitle;
        #endregion
        #endregion

        /// <summary>
        /// Each field is read by the column name passed to the GetBoValue helpers, so the order of
        /// columns in a SELECT does not matter. All seventeen names read here must appear in the
        /// result of any query mapped to this class.
        /// </summary>
        public override void LoadFromDb(IDataReader r) {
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
        }
        
		#region Static Methods

        //restituisce
        //istanze aperte ma non legate a eventi e incluendo se stessi
        public static
        List<InstanceInfo> GetWorkflowSnOpenInstancesNotLinkedToEvent(Int64 IdModel, Int64 idCenter, Int64 idUser) {
            // Selects open instances of one model in one center that are visible to idUser. The
            // two LEFT JOINs on WFL03_MODELS_STEPS fetch the titles of the last-done and next
            // steps while still keeping instances with no matching step. DISTINCT folds the
            // repeated rows the event join yields for an instance with several events, since no
            // event column is selected.
            string sqlString = " SELECT DISTINCT " +
 "	I.UI_INSTANCE, " +
 "	I.ID_MODEL_REV, " +
 "	I.DT_BEGIN, " +
 "	I.DT_END, " +
 "	I.CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO, " +
 "	I.UI_REF_TO, " +
 "	I.ID_REF_TO,   " +
 " I.IS_LOCKED,   " +
 " I.ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER,   " +
 " M.DS_TITLE  " +
 "FROM " +
 "	WFL11_INSTANCES I " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "	      SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "	AND " +
 "	      SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT   " +
 "INNER JOIN WFL02_MODELS_REVISIONS MR ON I.ID_MODEL_REV = MR.ID_MODEL_REV  " +
 "INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL  " +
 "LEFT JOIN EVT01_EVENTS EVT01 ON EVT01.UI_INSTANCE = I.UI_INSTANCE "+
                  "WHERE " +
 "	I.CD_STATUS IN ('OPEN', 'APPROVATION', 'WAITING') " +
 "	AND " +
 "	M.ID_MODEL = " + QueryFormatUtility.Q(IdModel)+
 "	AND   " +
 "   M.ID_CENTER =" +QueryFormatUtility.Q(idCenter)+
 "	AND   " +
 "   (I.ID_US_OPERATOR = "+QueryFormatUtility.Q(idUser)+" OR  MR.IS_MULTIUSER = 1) "
 ;

 // Because the event join is LEFT, this keeps instances with no event row at all, where every
 // EVT01 column is null. It also keeps instances with an event row whose UI_SYNC is null. An
 // instance with one synced and one unsynced event still appears, through the unsynced row.
 sqlString += " AND EVT01.UI_SYNC IS NULL ";

             
            // Ascending DT_BEGIN puts the oldest instance first.
            sqlString += " ORDER BY " +
                " I.DT_BEGIN ";

            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }

        //restituisce
        //istanze Chiuse ma non legate a eventi e incluendo se stessi
        public static
        List<InstanceInfo> GetWorkflowSnClosedInstancesNotLinkedToEvent(Int64 IdModel, Int64 idCenter, Int64 idUser) {
            // Same query as the open variant except for the CLOSED status filter; the step joins,
            // visibility rule and event filter behave identically.
            string sqlString = " SELECT DISTINCT " +
 "	I.UI_INSTANCE, " +
 "	I.ID_MODEL_REV, " +
 "	I.DT_BEGIN, " +
 "	I.DT_END, " +
 "	I.CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO, " +
 "	I.UI_REF_TO, " +
 "	I.ID_REF_TO,   " +
 " I.IS_LOCKED,   " +
 " I.ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER,   " +
 " M.DS_TITLE  " +
 "FROM " +
 "	WFL11_INSTANCES I " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "	      SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "	AND " +
 "	      SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT   " +
 "INNER JOIN WFL02_MODELS_REVISIONS MR ON I.ID_MODEL_REV = MR.ID_MODEL_REV  " +
 "INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL  " +
 "LEFT JOIN EVT01_EVENTS EVT01 ON EVT01.UI_INSTANCE = I.UI_INSTANCE " +
                  "WHERE " +
 "	I.CD_STATUS IN ('CLOSED') " +
 "	AND " +
 "	M.ID_MODEL = " + QueryFormatUtility.Q(IdModel) +
 "	AND   " +
 "   M.ID_CENTER =" + QueryFormatUtility.Q(idCenter) +
 "	AND   " +
 "   (I.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + " OR  MR.IS_MULTIUSER = 1) "
 ;

            sqlString += " AND EVT01.UI_SYNC IS NULL ";


            sqlString += " ORDER BY " +
                " I.DT_BEGIN ";

            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }




        //restituisce
        //istanze aperte includendo se stessi
        public static
        List<InstanceInfo> GetWorkflowSnOpenInstances(Int64 IdModel, Int64 idCenter, Int64 idUser)
        {
            // Same selection as GetWorkflowSnOpenInstancesNotLinkedToEvent without the event join
            // and filter, so every visible open instance of the model is returned whether or not
            // an event refers to it.
            string sqlString = " SELECT DISTINCT " +
 "	I.UI_INSTANCE, " +
 "	I.ID_MODEL_REV, " +
 "	I.DT_BEGIN, " +
 "	I.DT_END, " +
 "	I.CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO, " +
 "	I.UI_REF_TO, " +
 "	I.ID_REF_TO,   " +
 " I.IS_LOCKED,   " +
 " I.ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER,   " +
 " M.DS_TITLE  " +
 "FROM " +
 "	WFL11_INSTANCES I " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "	      SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "	AND " +
 "	      SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT   " +
 "INNER JOIN WFL02_MODELS_REVISIONS MR ON I.ID_MODEL_REV = MR.ID_MODEL_REV  " +
 "INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL "+
                  "WHERE " +
 "	I.CD_STATUS IN ('OPEN', 'APPROVATION', 'WAITING') " +
 "	AND " +
 "	M.ID_MODEL = " + QueryFormatUtility.Q(IdModel)+
 "	AND   " +
 "   M.ID_CENTER =" +QueryFormatUtility.Q(idCenter)+
 "	AND   " +
 "   (I.ID_US_OPERATOR = "+QueryFormatUtility.Q(idUser)+" OR  MR.IS_MULTIUSER = 1) "
 ;
            
             
            sqlString +=" ORDER BY " +
                " I.DT_BEGIN "  ;


            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }

        /// <summary>
        /// Loads one instance by its key with no status, center or user filter, returning a single
        /// mapped object rather than a list.
        /// </summary>
        public static
        InstanceInfo GetInstanceInfo(Guid uiInstance) {
            // Uses the same column list and joins as the list queries, so the object also carries
            // the step titles, revision flag and model title.
            string sqlString = " SELECT DISTINCT " +
 "	I.UI_INSTANCE, " +
 "	I.ID_MODEL_REV, " +
 "	I.DT_BEGIN, " +
 "	I.DT_END, " +
 "	I.CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO, " +
 "	I.UI_REF_TO, " +
 "	I.ID_REF_TO,   " +
 " I.IS_LOCKED,   " +
 " I.ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER,   " +
 " M.DS_TITLE  " +
 "FROM " +
 "	WFL11_INSTANCES I " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "	      SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "	AND " +
 "	      SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT   " +
 "INNER JOIN WFL02_MODELS_REVISIONS MR ON I.ID_MODEL_REV = MR.ID_MODEL_REV  " +
 "INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL " +
                  "WHERE " +
 "	    I.UI_INSTANCE = " + QueryFormatUtility.Q(uiInstance);

            return BObjectList.ObjectFromDb<InstanceInfo>(sqlString);
        }

        
        //restituisce
        //istanze aperte includendo se stessi
        public static
        Int32 CountWorkflowSnOpenInstances(Int64 IdModel, Int64 idCenter, Int64 idUser)
        {
            // Uses the same joins and filters as GetWorkflowSnOpenInstances, but COUNT(*) without
            // DISTINCT counts joined rows. That equals the number of listed instances as long as
            // each revision and step id matches one step row.
            string sqlString =  "SELECT COUNT(*) " +
 " FROM " +
 "	WFL11_INSTANCES I " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "		SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT " +
 "INNER JOIN WFL02_MODELS_REVISIONS MR ON MR.ID_MODEL_REV = I.ID_MODEL_REV " +
 "INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL "+
                  "WHERE " +
 "	I.CD_STATUS IN ('OPEN', 'APPROVATION', 'WAITING') " +
 "	AND " +
 "	M.ID_MODEL = " + QueryFormatUtility.Q(IdModel)+
 "	AND   " +
 "   M.ID_CENTER = " +QueryFormatUtility.Q(idCenter)+
 "	AND   " +
 "   (I.ID_US_OPERATOR = "+QueryFormatUtility.Q(idUser)+" OR  MR.IS_MULTIUSER = 1) "
 ;
            sqlString +=" ORDER BY " +
                " I.DT_BEGIN" ;


            return App.Instance.Db.QueryValue(sqlString, Int32.MinValue);
        }


        //restituisce
        //istanze aperte non associate a un evento , includendo se stessi
        public static
        Int32 CountWorkflowSnOpenInstancesNotLinkedToEvent(Int64 IdModel, Int64 idCenter, Int64 idUser) {
            // Like the list variants this counts distinct instances, so several matching event
            // rows of one instance count once.
            string sqlString = "SELECT COUNT(DISTINCT I.UI_INSTANCE) " +
 " FROM " +
 "	WFL11_INSTANCES I " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "		SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT " +
 "INNER JOIN WFL02_MODELS_REVISIONS MR ON MR.ID_MODEL_REV = I.ID_MODEL_REV " +
 "INNER JOIN WFL01_MODELS M ON M.ID_MODEL = MR.ID_MODEL " +
 "LEFT JOIN EVT01_EVENTS EVT01 ON EVT01.UI_INSTANCE = I.UI_INSTANCE " +
                  "WHERE " +
 "	I.CD_STATUS IN ('OPEN', 'APPROVATION', 'WAITING') " +
 "	AND " +
 "	M.ID_MODEL = " + QueryFormatUtility.Q(IdModel) +
 "	AND   " +
 "   M.ID_CENTER = " + QueryFormatUtility.Q(idCenter) +
 "	AND   " +
 "   (I.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + " OR  MR.IS_MULTIUSER = 1) "
 ;

            // Applied to the same LEFT JOIN as in the list variant, so instances without any event
            // row are counted too.
            sqlString += " AND EVT01.UI_SYNC IS NULL ";

            sqlString += " ORDER BY " +
                " I.DT_BEGIN";


            return App.Instance.Db.QueryValue(sqlString, Int32.MinValue);
        }

        //restituisce
        //istanze collegate ad un cliente
        public static List<InstanceInfo> GetCustomerOpenInstances(Guid UiCustomer, Int64 idCenter, Int64 idUser) {

            // Finds open instances holding an ENTITY_REVISION variable whose UI_VALUE equals
            // UiCustomer, across every model of the center, with the usual user rule. The inner
            // query names each column with AS, and the outer SELECT * exposes them under those
            // names, so the trailing ORDER BY can use dt_begin and LoadFromDb finds every field.
            // DISTINCT turns two matching variable rows of one instance into one result row.
            string sqlString = "SELECT * FROM (SELECT DISTINCT " +
 "	I.UI_INSTANCE AS UI_INSTANCE, " +
 "	I.ID_MODEL_REV AS ID_MODEL_REV, " +
 "	I.DT_BEGIN AS DT_BEGIN, " +
 "	I.DT_END AS DT_END, " +
 "	I.CD_STATUS AS CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE AS ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT AS ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE AS CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO AS CD_REF_TO, " +
 "	I.UI_REF_TO AS UI_REF_TO, " +
 "	I.ID_REF_TO AS ID_REF_TO,   " +
 " I.IS_LOCKED AS IS_LOCKED,   " +
 " I.ID_US_OPERATOR AS ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER AS IS_MULTIUSER,   " +
 " M.DS_TITLE AS DS_TITLE  " +
 " FROM " +
 "  wfl11_instances I " +
 "  INNER JOIN wfl02_models_revisions MR " +
 "    ON I.id_model_rev = MR.id_model_rev " +
 "  INNER JOIN wfl01_models M " +
 "    ON MR.id_model = M.id_model " +
 "  INNER JOIN wfl14_instances_variables V " +
 "    ON I.ui_instance = V.ui_instance " +
 "  LEFT JOIN wfl03_models_steps SLAST " +
 "    ON SLAST.id_model_rev = I.id_model_rev " +
 "    AND SLAST.id_step = I.id_step_last_done " +
 "  LEFT JOIN wfl03_models_steps SNEXT " +
 "    ON SNEXT.id_model_rev = I.id_model_rev " +
 "    AND SNEXT.id_step = I.id_step_next  WHERE " +
 " I.cd_status IN ( 'OPEN', 'APPROVATION', 'WAITING' ) " +
 "  AND V.cd_var_key = 'ENTITY_REVISION' " +
 "  AND V.ui_value = " + QueryFormatUtility.Q(UiCustomer)+
 "  AND M.id_center = " +QueryFormatUtility.Q(idCenter)+
 "  AND ( I.id_us_operator = "+QueryFormatUtility.Q(idUser)+" " +
 "      OR MR.is_multiuser = 1 ) " +
 ")  ORDER  BY dt_begin ";

            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }

        //restituisce 
        //istanze contenenti una variabile di barcode contenente il barcode individuato
        public static
        List<InstanceInfo> GetBarcodeOpenInstances(string Barcode, Int64 idCenter, Int64 idUser) {
            // Finds open instances of any model in the center that hold a variable defined with
            // input type SN whose value equals Barcode. WFL04 is joined on both variable id and
            // revision, so the input type comes from the revision the instance runs on. COALESCE
            // takes the first non-null of the text, number, float and uid columns. COLLATE BINARY
            // makes the comparison exact and case-sensitive: TX_VALUE 'AB12' matches Barcode
            // "AB12" but not "ab12".
            string sqlString = " SELECT * FROM ( SELECT DISTINCT" +
 "	I.UI_INSTANCE AS UI_INSTANCE, " +
 "	I.ID_MODEL_REV AS ID_MODEL_REV, " +
 "	I.DT_BEGIN AS DT_BEGIN, " +
 "	I.DT_END AS DT_END, " +
 "	I.CD_STATUS AS CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE AS ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT AS ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE AS CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO AS CD_REF_TO, " +
 "	I.UI_REF_TO AS UI_REF_TO, " +
 "	I.ID_REF_TO AS ID_REF_TO,   " +
 " I.IS_LOCKED AS IS_LOCKED,   " +
 " I.ID_US_OPERATOR AS ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER AS IS_MULTIUSER,  " +
 " M.DS_TITLE AS DS_TITLE  " +
 "FROM " +
 "	WFL11_INSTANCES I  " +
 "  INNER JOIN WFL02_MODELS_REVISIONS MR   " +
 "  ON  " +
 "       I.ID_MODEL_REV = MR.ID_MODEL_REV   " +
 "  INNER JOIN WFL01_MODELS M  " +
 "  ON  " +
 "      MR.ID_MODEL = M.ID_MODEL   " +
 "  INNER JOIN WFL14_INSTANCES_VARIABLES V   " +
 "  ON  " +
 "      I.UI_INSTANCE = V.UI_INSTANCE   " +
 "  INNER JOIN WFL04_MODELS_VARIABLES MV   " +
 "  ON    " +
 "       MV.ID_VARIABLE =  V.ID_VARIABLE  AND MV.ID_MODEL_REV =  MR.ID_MODEL_REV " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "		SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT  " +
                 "WHERE " +
 "	I.CD_STATUS IN ('OPEN', 'APPROVATION', 'WAITING') " +
 "	AND   " +
 "   MV.CD_INPUT_TYPE = "+QueryFormatUtility.Q("SN")+
 "   AND " +
 "	COALESCE( V.TX_VALUE, V.NR_VALUE, V.FL_VALUE, V.UI_VALUE ) = " + QueryFormatUtility.Q(Barcode)+" collate BINARY " +
 "	AND   " +
 "   M.ID_CENTER = " + QueryFormatUtility.Q(idCenter)+
 "	AND   " +
 "   (I.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + " OR  MR.IS_MULTIUSER = 1)  " +
 " ) ";
            // This ORDER BY belongs to the outer query and relies on the inner alias DT_BEGIN.
            sqlString +=" ORDER BY DT_BEGIN" ;

            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }


        //restituisce
        //istanze collegate ad un cliente
        public static List<InstanceInfo> GetCustomerOpenInstancesNotLinkedToEvent(Guid UiCustomer, Int64 idCenter, Int64 idUser) {

            // Same as GetCustomerOpenInstances plus a LEFT JOIN on events and UI_SYNC IS NULL
            // inside the inner query. As in the other event-filtered queries, an instance is kept
            // when it has no event row or at least one event row with a null UI_SYNC.
            string sqlString = "SELECT * FROM (SELECT DISTINCT " +
 "	I.UI_INSTANCE AS UI_INSTANCE, " +
 "	I.ID_MODEL_REV AS ID_MODEL_REV, " +
 "	I.DT_BEGIN AS DT_BEGIN, " +
 "	I.DT_END AS DT_END, " +
 "	I.CD_STATUS AS CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE AS ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT AS ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE AS CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO AS CD_REF_TO, " +
 "	I.UI_REF_TO AS UI_REF_TO, " +
 "	I.ID_REF_TO AS ID_REF_TO,   " +
 " I.IS_LOCKED AS IS_LOCKED,   " +
 " I.ID_US_OPERATOR AS ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER AS IS_MULTIUSER,   " +
 " M.DS_TITLE AS DS_TITLE  " +
 " FROM " +
 "  wfl11_instances I " +
 "  INNER JOIN wfl02_models_revisions MR " +
 "    ON I.id_model_rev = MR.id_model_rev " +
 "  INNER JOIN wfl01_models M " +
 "    ON MR.id_model = M.id_model " +
 "  INNER JOIN wfl14_instances_variables V " +
 "    ON I.ui_instance = V.ui_instance " +
 "  LEFT JOIN wfl03_models_steps SLAST " +
 "    ON SLAST.id_model_rev = I.id_model_rev " +
 "    AND SLAST.id_step = I.id_step_last_done " +
 "  LEFT JOIN wfl03_models_steps SNEXT " +
 "    ON SNEXT.id_model_rev = I.id_model_rev " +
 "    AND SNEXT.id_step = I.id_step_next   " +
 "  LEFT JOIN EVT01_EVENTS EVT01 ON EVT01.UI_INSTANCE = I.UI_INSTANCE WHERE " +
 " I.cd_status IN ( 'OPEN', 'APPROVATION', 'WAITING' ) " +
 "  AND V.cd_var_key = 'ENTITY_REVISION' " +
 "  AND V.ui_value = " + QueryFormatUtility.Q(UiCustomer)+
 "  AND M.id_center = " +QueryFormatUtility.Q(idCenter)+
 "  AND ( I.id_us_operator = "+QueryFormatUtility.Q(idUser)+" " +
 "      OR MR.is_multiuser = 1 ) " +
 "      AND EVT01.UI_SYNC IS NULL  "+
 ")  ORDER  BY dt_begin ";

            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }

        //restituisce 
        //istanze contenenti una variabile di barcode contenente il barcode individuato
        public static
        List<InstanceInfo> GetBarcodeOpenInstancesNotLinkedToEvent(string Barcode, Int64 idCenter, Int64 idUser) {
            // The barcode lookup of GetBarcodeOpenInstances with the event filter added inside the
            // inner query, before its closing parenthesis, so the outer SELECT * and ORDER BY stay
            // unchanged.
            string sqlString = " SELECT * FROM ( SELECT DISTINCT" +
 "	I.UI_INSTANCE AS UI_INSTANCE, " +
 "	I.ID_MODEL_REV AS ID_MODEL_REV, " +
 "	I.DT_BEGIN AS DT_BEGIN, " +
 "	I.DT_END AS DT_END, " +
 "	I.CD_STATUS AS CD_STATUS, " +
 "	I.ID_STEP_LAST_DONE AS ID_STEP_LAST_DONE, " +
 "	SLAST.TX_TITLE AS TX_LAST, " +
 "	I.ID_STEP_NEXT AS ID_STEP_NEXT, " +
 "	SNEXT.TX_TITLE AS TX_NEXT, " +
 "	I.CD_REF_TO_TYPE AS CD_REF_TO_TYPE, " +
 "	I.CD_REF_TO AS CD_REF_TO, " +
 "	I.UI_REF_TO AS UI_REF_TO, " +
 "	I.ID_REF_TO AS ID_REF_TO,   " +
 " I.IS_LOCKED AS IS_LOCKED,   " +
 " I.ID_US_OPERATOR AS ID_US_OPERATOR,   " +
 " MR.IS_MULTIUSER AS IS_MULTIUSER,  " +
 " M.DS_TITLE AS DS_TITLE  " +
 "FROM " +
 "	WFL11_INSTANCES I  " +
 "  INNER JOIN WFL02_MODELS_REVISIONS MR   " +
 "  ON  " +
 "       I.ID_MODEL_REV = MR.ID_MODEL_REV   " +
 "  INNER JOIN WFL01_MODELS M  " +
 "  ON  " +
 "      MR.ID_MODEL = M.ID_MODEL   " +
 "  INNER JOIN WFL14_INSTANCES_VARIABLES V   " +
 "  ON  " +
 "      I.UI_INSTANCE = V.UI_INSTANCE   " +
 "  INNER JOIN WFL04_MODELS_VARIABLES MV   " +
 "  ON    " +
 "       MV.ID_VARIABLE =  V.ID_VARIABLE  AND MV.ID_MODEL_REV =  MR.ID_MODEL_REV " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SLAST " +
 "	ON " +
 "		SLAST.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SLAST.ID_STEP = I.ID_STEP_LAST_DONE " +
 "	LEFT JOIN " +
 "	WFL03_MODELS_STEPS SNEXT " +
 "	ON " +
 "		SNEXT.ID_MODEL_REV = I.ID_MODEL_REV " +
 "		AND " +
 "		SNEXT.ID_STEP = I.ID_STEP_NEXT   " +
 "  LEFT JOIN EVT01_EVENTS EVT01 ON EVT01.UI_INSTANCE = I.UI_INSTANCE " +
                 "WHERE " +
 "	I.CD_STATUS IN ('OPEN', 'APPROVATION', 'WAITING') " +
 "	AND   " +
 "   MV.CD_INPUT_TYPE = "+QueryFormatUtility.Q("SN")+
 "   AND " +
 "	COALESCE( V.TX_VALUE, V.NR_VALUE, V.FL_VALUE, V.UI_VALUE ) = " + QueryFormatUtility.Q(Barcode)+" collate BINARY " +
 "	AND   " +
 "   M.ID_CENTER = " + QueryFormatUtility.Q(idCenter)+
 "	AND   " +
 "   (I.ID_US_OPERATOR = " + QueryFormatUtility.Q(idUser) + " OR  MR.IS_MULTIUSER = 1)  " +
 "     AND EVT01.UI_SYNC IS NULL  "+
 " ) ";
            // Sorts oldest first on the inner DT_BEGIN alias.
            sqlString +=" ORDER BY DT_BEGIN" ;

            return BObjectList.FromDb<InstanceInfo>(sqlString);
        }
		#endregion
    }
} 
