/*
 * Reads workflow models joined to their current revision and turns each row into a ModelInfo, with
 * static lookups that build the SQL text. Every lookup selects the same eleven aliased columns in
 * the same order, which lets its SELECT branches be joined with UNION and lets LoadFromDb read
 * each row by column name. The list searches join up to three branches: models assigned to the
 * user, whitelisted models when the role code is not "EXT", and models that have an open instance
 * on any revision. The two single-model lookups use only the first two branches. The obsolete
 * lookup applies no user, role, center or enabled condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;
using ValvaRex.Enums.Model.Instance;
using ValvaRex.Enums.Utils;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// One workflow model plus the data of one revision. Every lookup here selects the revision
    /// that WFL01_MODELS.ID_CURRENT_REVISION points to, even when a row qualified through an
    /// instance of an older revision. All fields are public and are set only by LoadFromDb.
    /// </summary>
    public class ModelInfo : BObject
    {
        #region BO属性定义

        /// <summary>
        /// Each BField name equals the column alias used in every SELECT below, and LoadFromDb
        /// repeats it as a string literal. An alias, the attribute and the literal must be renamed
        /// together, or the value is not read from the row.
        /// </summary>
        [BField("ID_MODEL")]
        public Int64 IdModel;

        [BField("CD_MODEL")]
        public String CdModel;

        /// <summary>
        /// The name search matches this column with LIKE, and GetCurrentModelInfoFromTitle matches
        /// it with plain equality.
        /// </summary>
        [BField("DS_TITLE")]
        public String DsTitle;

        [BField("CD_MODEL_TYPE")]
        public String CdModelType;

        /// <summary>
        /// Comes from MR or CURR_WFL02, which both point at the current revision. In the
        /// open-instance branches the instance may belong to an older revision, but that revision's
        /// id is never returned.
        /// </summary>
        [BField("ID_MODEL_REV")]
        public Int64 IdModelRev;

        [BField("NR_REVISION")]
        public int NrRevision;

        [BField("DT_REVISION")]
        public DateTime DtRevision;

        [BField("ID_US_APPROVE")]
        public Int64 IdUsApprove;

        [BField("DT_APPROVE")]
        public DateTime DtApprove;

        #region 获得Model最小的APP version
        /// <summary>
        /// Taken from WFL15_REVISION_MIN_VERSION through an INNER JOIN in every query. A model
        /// whose current revision has no row there is never returned by any lookup.
        /// </summary>
        [BField("TX_MIN_VERSION")]
        public string TxMinVersion;
        #endregion

        /// <summary>
        /// Filled from WFL21_MODELS_FILES through a LEFT JOIN, so a model without a file row is
        /// still returned with this column null. A model with several file rows gives one row per
        /// distinct content.
        /// </summary>
        [BField("FILE_CONTENT")]
        public Byte[] Icon;


        /// <summary>
        /// 加载BO数据
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            // Columns are read by alias, not position, so the column order in the SELECT text does
            // not matter here. The order matters only to UNION, which matches branches by
            // position.
            IdModel = GetBoValueLong(r, "ID_MODEL");
            CdModel = GetBoValueString(r, "CD_MODEL");
            DsTitle = GetBoValueString(r, "DS_TITLE");
            CdModelType = GetBoValueString(r, "CD_MODEL_TYPE");
            IdModelRev = GetBoValueLong(r, "ID_MODEL_REV");
            NrRevision = GetBoValueInteger(r, "NR_REVISION");
            DtRevision = GetBoValueDatetime(r, "DT_REVISION");
            IdUsApprove = GetBoValueLong(r, "ID_US_APPROVE");
            DtApprove = GetBoValueDatetime(r, "DT_APPROVE");
            #region 获得Model最小的APP version
            TxMinVersion = GetBoValueString(r, "TX_MIN_VERSION");

            #endregion
            TxMinVersion = GetBoValueString(r, "TX_MIN_VERSION");
            Icon = GetBoValueByte(r, "FILE_CONTENT"); 

        }
        #endregion
        #region 通过关键词获取工作流Model对象列表
        /// <summary>
        /// 根据关键词搜索流程模板
        /// </summary>
        /// <param name="word"></param>
        /// <returns></returns>
        public static List<ModelInfo> GetWorkflowModelsByNameOrType(string word, long idCenter, long idUser, string cdRoleCode)
        {
            // First branch: enabled models of the center, each with its current revision, that
            // REF00_USERS_MODELS assigns to this user with ONLY_AGENDA = 0. The LEFT JOIN on
            // MODELS_GROUPS_MODELS plus MGM.ID_MODEL_GROUP IS NULL keeps only models that belong
            // to no group. Grouped models are listed by GetWorkflowModelsByIdGroup. The idUser,
            // word and idCenter values are spliced into the text after QueryFormatUtility.Q.
            string strSQL = " SELECT        M.ID_MODEL AS ID_MODEL,       M.CD_MODEL AS CD_MODEL,       M.DS_TITLE AS DS_TITLE,       M.CD_MODEL_TYPE AS CD_MODEL_TYPE,       MR.ID_MODEL_REV AS ID_MODEL_REV,       MR.NR_REVISION AS NR_REVISION,       MR.DT_REVISION AS DT_REVISION,       MR.ID_US_APPROVE AS ID_US_APPROVE,       MR.DT_APPROVE AS DT_APPROVE,       RMV.TX_MIN_VERSION AS TX_MIN_VERSION,       MF.FILE_CONTENT AS FILE_CONTENT FROM       WFL01_MODELS M        INNER JOIN WFL02_MODELS_REVISIONS MR  ON MR.ID_MODEL_REV = M.ID_CURRENT_REVISION        INNER JOIN REF00_USERS_MODELS REF00 ON REF00.ID_MODEL = M.ID_MODEL" + "                                             AND REF00.ID_USER = " + QueryFormatUtility.Q(idUser) +
                                              "                                             AND REF00.ONLY_AGENDA = 0        INNER JOIN WFL15_REVISION_MIN_VERSION RMV ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV       LEFT JOIN WFL21_MODELS_FILES MF  ON M.ID_MODEL = MF.ID_MODEL        LEFT JOIN MODELS_GROUPS_MODELS MGM ON MGM.ID_MODEL = M.ID_MODEL WHERE       M.IS_ENABLED = 1        AND M.DS_TITLE LIKE " + QueryFormatUtility.Q("%" + word + "%") + "       AND M.ID_CENTER =  " + QueryFormatUtility.Q(idCenter) +
                                              "       AND MGM.ID_MODEL_GROUP IS NULL";
            //Model为当前版本权限内所有Model(白名单)
            if (cdRoleCode != "EXT")
            {
                // Added for every role code except exactly "EXT". The comparison is ordinal, so
                // "ext" and a null code also get this branch. It lists models in
                // REF01_USERS_MODELS_WHITELIST with ONLY_AGENDA = 0 under the same enabled, title,
                // center and no-group conditions, with no condition on the user. UNION drops rows
                // that are identical to first-branch rows, so a model that is both assigned and
                // whitelisted appears once.
                strSQL =
                    strSQL + " UNION " +
                    " SELECT " +
                    "       M.ID_MODEL AS ID_MODEL,"+
                    "       M.CD_MODEL AS CD_MODEL,"+
                    "       M.DS_TITLE AS DS_TITLE,"+
                    "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE,"+
                    "       MR.ID_MODEL_REV AS ID_MODEL_REV,"+
                    "       MR.NR_REVISION AS NR_REVISION,"+
                    "       MR.DT_REVISION AS DT_REVISION,"+
                    "       MR.ID_US_APPROVE AS ID_US_APPROVE,"+
                    "       MR.DT_APPROVE AS DT_APPROVE,"+
                    "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION,       MF.FILE_CONTENT AS FILE_CONTENT FROM "+
                    "       WFL01_MODELS M " 
                    + "       INNER JOIN WFL02_MODELS_REVISIONS MR  ON MR.ID_MODEL_REV = M.ID_CURRENT_REVISION" +
                    "       INNER JOIN REF01_USERS_MODELS_WHITELIST REF01 ON REF01.ID_MODEL = M.ID_MODEL" + "                                                        AND REF01.ONLY_AGENDA = 0" +
                    
                    "       INNER JOIN WFL15_REVISION_MIN_VERSION RMV ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV       LEFT JOIN WFL21_MODELS_FILES MF ON M.ID_MODEL = MF.ID_MODEL        LEFT JOIN MODELS_GROUPS_MODELS MGM ON MGM.ID_MODEL = M.ID_MODEL WHERE" +

                    "       M.IS_ENABLED = 1" +
                    "        AND M.DS_TITLE LIKE " + QueryFormatUtility.Q("%" + word + "%") +
                    "       AND M.ID_CENTER = " + QueryFormatUtility.Q(idCenter) +
                    "       AND MGM.ID_MODEL_GROUP IS NULL";


                
            }
            //Model可运行
            strSQL = strSQL +  "  UNION " +
                " SELECT " +
                "        M.ID_MODEL AS ID_MODEL," +
                "       M.CD_MODEL AS CD_MODEL," +
                "       M.DS_TITLE AS DS_TITLE," +
                "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE," +
                "       CURR_WFL02.ID_MODEL_REV AS ID_MODEL_REV," +
                "       CURR_WFL02.NR_REVISION AS NR_REVISION," +
                "       CURR_WFL02.DT_REVISION AS DT_REVISION," +
                "       CURR_WFL02.ID_US_APPROVE AS ID_US_APPROVE," +
                "       CURR_WFL02.DT_APPROVE AS DT_APPROVE," +
                "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM" +
                " WFL01_MODELS M " +
                "        INNER JOIN WFL02_MODELS_REVISIONS MR ON MR.ID_MODEL = M.ID_MODEL" +
                "       INNER JOIN WFL11_INSTANCES WFL11 ON WFL11.ID_MODEL_REV = MR.ID_MODEL_REV" +
                "       INNER JOIN WFL02_MODELS_REVISIONS CURR_WFL02 ON M.ID_CURRENT_REVISION = CURR_WFL02.ID_MODEL_REV" +
                "       INNER JOIN WFL15_REVISION_MIN_VERSION RMV ON RMV.ID_MODEL_REV = CURR_WFL02.ID_MODEL_REV" +
                "       LEFT JOIN WFL21_MODELS_FILES MF ON M.ID_MODEL = MF.ID_MODEL" +
                "       LEFT JOIN MODELS_GROUPS_MODELS MGM ON MGM.ID_MODEL = M.ID_MODEL WHERE" +
                "       WFL11.CD_STATUS = " + QueryFormatUtility.Q(InstanceStatus.Open.GetValvaRexValue()) +
                "       AND M.DS_TITLE LIKE " + QueryFormatUtility.Q("%" + word + "%") +
                 "       AND M.ID_CENTER = " + QueryFormatUtility.Q(idCenter) +
                 "       AND MGM.ID_MODEL_GROUP IS NULL";

            // The branch added just above, for every caller, lists models that have an instance
            // whose CD_STATUS equals the Open status value on any revision. It returns the current
            // revision's columns through CURR_WFL02 and checks neither IS_ENABLED nor the user.
            // Several open instances give identical rows, which UNION collapses. Every branch
            // wraps word in %, so "leave" matches "Annual leave form". A null or empty word gives
            // "%%" and matches every non-null title. A % or _ inside word acts as a wildcard.
            return BObjectList.FromDb<ModelInfo>(strSQL, null);
        }
        #endregion
        #region 通过控件类型获取工作流Model对象列表
        /// <summary>
        /// Finds models whose current revision declares a variable with cd_input_type equal to
        /// controlType. It uses the same assigned, whitelisted and open-instance branches as the
        /// title search. Unlike that search it has no group condition, so models that belong to
        /// groups are included.
        /// </summary>
        public static List<ModelInfo> GetWorkflowModelsWithControl(string controlType, long idCenter, long idUser, string cdRoleCode)
        {
            // The user and ONLY_AGENDA = 0 conditions sit in the ON clause of the REF00 inner
            // join. For an inner join this filters exactly as the same conditions in WHERE would.
            string strSQL = " SELECT" +
                "       M.ID_MODEL AS ID_MODEL," +
                "       M.CD_MODEL AS CD_MODEL," +
                "       M.DS_TITLE AS DS_TITLE," +
                "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE," +
                "       MR.ID_MODEL_REV AS ID_MODEL_REV," +
                "       MR.NR_REVISION AS NR_REVISION," +
                "       MR.DT_REVISION AS DT_REVISION," +
                "       MR.ID_US_APPROVE AS ID_US_APPROVE," +
                "       MR.DT_APPROVE AS DT_APPROVE," +
                "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM" +
                "   wfl01_models M" +
                "  INNER JOIN wfl02_models_revisions MR" +
                "     ON MR.id_model_rev = M.id_current_revision" +
                "        LEFT JOIN WFL21_MODELS_FILES MF" +
                "                ON M.ID_MODEL = MF.ID_MODEL" +
                "  INNER JOIN REF00_USERS_MODELS REF00" +
                "    ON REF00.ID_MODEL = M.ID_MODEL AND REF00.ID_USER = " + QueryFormatUtility.Q(idUser) + " AND REF00.ONLY_AGENDA = 0" +
                " INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
                "     ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV";
                // The subquery keeps enabled models whose current revision has at least one row in
                // wfl03_models_steps and a variable of the requested input type. WFL04 is joined
                // on the step's revision, so each step multiplies the rows, and DISTINCT reduces
                // them to one id per model. A revision that has matching variables but no step
                // rows is not matched.
                strSQL = strSQL +" WHERE" +
                 "  ( M.is_enabled = 1" +
                 "         )" +
                 "         AND" +
                 "         ( M.id_model IN" +
                 "                              (SELECT DISTINCT WFL01.id_model" +
                 "                                FROM   wfl01_models WFL01" +
                 "                                INNER JOIN wfl02_models_revisions WFL02" +
                 "                                     ON WFL02.id_model = WFL01.id_model" +
                 "                                INNER JOIN wfl03_models_steps WFL03" +
                 "                                     ON WFL03.id_model_rev = WFL02.id_model_rev" +
                 "                                INNER JOIN wfl04_models_variables WFL04" +
                 "                                     ON WFL04.id_model_rev =  WFL03.id_model_rev" +
                 "                                WHERE  WFL01.is_enabled = 1" +
                 "                                       AND WFL04.cd_input_type = " + QueryFormatUtility.Q(controlType) +
                 "                                      AND WFL01.id_current_revision =  WFL02.id_model_rev" +
                 "                               )" + 
                 "         )" + 
                 "         AND M.id_center = " + QueryFormatUtility.Q(idCenter);
            //Model为当前版本权限内所有Model(白名单)
            if (cdRoleCode != "EXT")
            {
                // Whitelist branch for role codes other than "EXT". It uses the same IN subquery
                // and center condition, with REF01_USERS_MODELS_WHITELIST (ONLY_AGENDA = 0) in
                // place of the per-user REF00 assignment.
                strSQL = strSQL + " UNION " +
                " SELECT " +
                "        M.ID_MODEL AS ID_MODEL," +
                "        M.CD_MODEL AS CD_MODEL," +
                "        M.DS_TITLE AS DS_TITLE," +
                "        M.CD_MODEL_TYPE AS CD_MODEL_TYPE," +
                "        MR.ID_MODEL_REV AS ID_MODEL_REV," +
                "        MR.NR_REVISION AS NR_REVISION," +
                "        MR.DT_REVISION AS DT_REVISION," +
                "        MR.ID_US_APPROVE AS ID_US_APPROVE," +
                "        MR.DT_APPROVE AS DT_APPROVE," +
                "        RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM" +
                "   wfl01_models M" +
                "  INNER JOIN wfl02_models_revisions MR" +
                "        ON MR.id_model_rev = M.id_current_revision" +
                "        LEFT JOIN WFL21_MODELS_FILES MF" +
                "                ON M.ID_MODEL = MF.ID_MODEL" +
                "  INNER JOIN REF01_USERS_MODELS_WHITELIST REF01" +
                "       ON REF01.ID_MODEL = M.ID_MODEL AND REF01.ONLY_AGENDA = 0" +
                " INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
                "     ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV" +
                " WHERE" +
                "          ( M.is_enabled = 1" +
                "         )" +
                "         AND" +
                "         ( M.id_model IN" +
                "              (SELECT DISTINCT WFL01.id_model" +
                "               FROM   wfl01_models WFL01" +
                "               INNER JOIN wfl02_models_revisions WFL02" +
                "                  ON WFL02.id_model = WFL01.id_model" +
                "               INNER JOIN wfl03_models_steps WFL03" +
                "                  ON WFL03.id_model_rev =  WFL02.id_model_rev" +
                "               INNER JOIN wfl04_models_variables WFL04" +
                "                  ON WFL04.id_model_rev =  WFL03.id_model_rev" +
                "               WHERE  WFL01.is_enabled = 1" +
                "                      AND WFL04.cd_input_type  = " + QueryFormatUtility.Q(controlType) +
                "                     AND WFL01.id_current_revision = WFL02.id_model_rev" +
                "             )" + 
                "          )" + 
                "          AND M.id_center = " + QueryFormatUtility.Q(idCenter);
            }
            //Model可运行
            strSQL = strSQL + " UNION " +
                " SELECT " +
                "         M.ID_MODEL AS ID_MODEL," +
                "         M.CD_MODEL AS CD_MODEL," +
                "         M.DS_TITLE AS DS_TITLE," +
                "         M.CD_MODEL_TYPE AS CD_MODEL_TYPE," +
                "         CURR_WFL02.ID_MODEL_REV AS ID_MODEL_REV," +
                "         CURR_WFL02.NR_REVISION AS NR_REVISION," +
                "         CURR_WFL02.DT_REVISION AS DT_REVISION," +
                "         CURR_WFL02.ID_US_APPROVE AS ID_US_APPROVE," +
                "         CURR_WFL02.DT_APPROVE AS DT_APPROVE," +
                "         RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "         MF.FILE_CONTENT AS FILE_CONTENT FROM" +
                "   WFL01_MODELS M" +
                "        INNER JOIN WFL02_MODELS_REVISIONS MR" +
                "                ON MR.ID_MODEL = M.ID_MODEL" +
                "        INNER JOIN WFL11_INSTANCES WFL11" +
                "               ON WFL11.ID_MODEL_REV = MR.ID_MODEL_REV" +
                "       INNER JOIN WFL04_MODELS_VARIABLES WFL04" +
                "                ON WFL04.ID_MODEL_REV = MR.ID_MODEL_REV" +
                "       INNER JOIN WFL02_MODELS_REVISIONS CURR_WFL02" +
                "               ON M.ID_CURRENT_REVISION = CURR_WFL02.ID_MODEL_REV" +
                "       INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
                "     ON RMV.ID_MODEL_REV = CURR_WFL02.ID_MODEL_REV" +
                "       LEFT JOIN WFL21_MODELS_FILES MF" +
                "                ON M.ID_MODEL = MF.ID_MODEL" +
                " WHERE" +
                "  WFL11.CD_STATUS = " + QueryFormatUtility.Q(InstanceStatus.Open.GetValvaRexValue()) + " AND WFL04.CD_INPUT_TYPE  = " + QueryFormatUtility.Q(controlType) +
                "  AND M.ID_CENTER = " + QueryFormatUtility.Q(idCenter);
            // In this running branch the input type is checked against the revision that has the
            // running instance, not against the current one. The returned revision columns and
            // minimum version are the current revision's, as in the other searches. If that older
            // revision has several variables of the type or several running instances, the
            // duplicate rows are collapsed by UNION.
            return BObjectList.FromDb<ModelInfo>(strSQL, null);
        }
        #endregion
        #region 通过模板组获取工作流Model对象列表
        /// <summary>
        /// 通过模板组获取工作流Model对象列表
        /// </summary>
        /// <param name="idGroup"></param>
        /// <returns></returns>
        public static List<ModelInfo> GetWorkflowModelsByIdGroup(long idGroup, long idCenter, long idUser, string cdRoleCode)
        {
            // Same three branches as the title search, but MODELS_GROUPS_MODELS is an INNER JOIN
            // filtered to idGroup. Only members of that group are returned, and there is no title
            // condition. For example, a model in groups 3 and 7 is returned for idGroup 3 and for
            // idGroup 7, each time as a single row after UNION.
            string strSQL = " SELECT        M.ID_MODEL AS ID_MODEL,       M.CD_MODEL AS CD_MODEL,       M.DS_TITLE AS DS_TITLE,       M.CD_MODEL_TYPE AS CD_MODEL_TYPE,       MR.ID_MODEL_REV AS ID_MODEL_REV,       MR.NR_REVISION AS NR_REVISION,       MR.DT_REVISION AS DT_REVISION,       MR.ID_US_APPROVE AS ID_US_APPROVE,       MR.DT_APPROVE AS DT_APPROVE,       RMV.TX_MIN_VERSION AS TX_MIN_VERSION,       MF.FILE_CONTENT AS FILE_CONTENT FROM       WFL01_MODELS M        INNER JOIN WFL02_MODELS_REVISIONS MR  ON MR.ID_MODEL_REV = M.ID_CURRENT_REVISION        INNER JOIN REF00_USERS_MODELS REF00 ON REF00.ID_MODEL = M.ID_MODEL" + "                                             AND REF00.ID_USER = " + QueryFormatUtility.Q(idUser) +
                                              "                                             AND REF00.ONLY_AGENDA = 0        INNER JOIN WFL15_REVISION_MIN_VERSION RMV ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV       INNER JOIN MODELS_GROUPS_MODELS MGM ON MGM.ID_MODEL = M.ID_MODEL       LEFT JOIN WFL21_MODELS_FILES MF  ON M.ID_MODEL = MF.ID_MODEL  WHERE       M.IS_ENABLED = 1        AND M.ID_CENTER =  " + QueryFormatUtility.Q(idCenter) +
                                              "       AND MGM.ID_MODEL_GROUP = " + QueryFormatUtility.Q(idGroup);
            //Model为当前版本权限内所有Model(白名单)
            if (cdRoleCode != "EXT")
            {
                // Whitelist branch for role codes other than "EXT": whitelisted models with
                // ONLY_AGENDA = 0 under the same enabled, center and group conditions, with no
                // condition on the user.
                strSQL = strSQL + " UNION " +
                " SELECT " +
                "       M.ID_MODEL AS ID_MODEL," +
                "       M.CD_MODEL AS CD_MODEL," +
                "       M.DS_TITLE AS DS_TITLE," +
                "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE," +
                "       MR.ID_MODEL_REV AS ID_MODEL_REV," +
                "       MR.NR_REVISION AS NR_REVISION," +
                "       MR.DT_REVISION AS DT_REVISION," +
                "       MR.ID_US_APPROVE AS ID_US_APPROVE," +
                "       MR.DT_APPROVE AS DT_APPROVE," +
                "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM " +
                "       WFL01_MODELS M " 
                + "       INNER JOIN WFL02_MODELS_REVISIONS MR  ON MR.ID_MODEL_REV = M.ID_CURRENT_REVISION" +
                "       INNER JOIN REF01_USERS_MODELS_WHITELIST REF01 ON REF01.ID_MODEL = M.ID_MODEL" + "                                                        AND REF01.ONLY_AGENDA = 0" +
                
                "       INNER JOIN WFL15_REVISION_MIN_VERSION RMV ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV       INNER JOIN MODELS_GROUPS_MODELS MGM ON MGM.ID_MODEL = M.ID_MODEL       LEFT JOIN WFL21_MODELS_FILES MF ON M.ID_MODEL = MF.ID_MODEL  WHERE       M.IS_ENABLED = 1        AND M.ID_CENTER = " + QueryFormatUtility.Q(idCenter)+
                "       AND MGM.ID_MODEL_GROUP = " + QueryFormatUtility.Q(idGroup);
            }
            //Model可运行
            strSQL = strSQL + "  UNION " +
                " SELECT " +
                "        M.ID_MODEL AS ID_MODEL," +
                "       M.CD_MODEL AS CD_MODEL," +
                "       M.DS_TITLE AS DS_TITLE," +
                "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE," +
                "       CURR_WFL02.ID_MODEL_REV AS ID_MODEL_REV," +
                "       CURR_WFL02.NR_REVISION AS NR_REVISION," +
                "       CURR_WFL02.DT_REVISION AS DT_REVISION," +
                "       CURR_WFL02.ID_US_APPROVE AS ID_US_APPROVE," +
                "       CURR_WFL02.DT_APPROVE AS DT_APPROVE," +
                "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM" +
                " WFL01_MODELS M " +
                "        INNER JOIN WFL02_MODELS_REVISIONS MR ON MR.ID_MODEL = M.ID_MODEL" +
                "       INNER JOIN WFL11_INSTANCES WFL11 ON WFL11.ID_MODEL_REV = MR.ID_MODEL_REV" +
                "       INNER JOIN WFL02_MODELS_REVISIONS CURR_WFL02 ON M.ID_CURRENT_REVISION = CURR_WFL02.ID_MODEL_REV" +
                "       INNER JOIN WFL15_REVISION_MIN_VERSION RMV ON RMV.ID_MODEL_REV = CURR_WFL02.ID_MODEL_REV" +
                "       INNER JOIN MODELS_GROUPS_MODELS MGM ON MGM.ID_MODEL = M.ID_MODEL"+
                "       LEFT JOIN WFL21_MODELS_FILES MF ON M.ID_MODEL = MF.ID_MODEL WHERE" +
                "       WFL11.CD_STATUS = " + QueryFormatUtility.Q(InstanceStatus.Open.GetValvaRexValue()) +
                "       AND M.ID_CENTER = " + QueryFormatUtility.Q(idCenter) +
                "       AND MGM.ID_MODEL_GROUP = " + QueryFormatUtility.Q(idGroup);
            // The open-instance branch appended just before this return also requires membership
            // in idGroup. As in the other searches, it has no IS_ENABLED or user condition.
            return BObjectList.FromDb<ModelInfo>(strSQL, null);
        }
        #endregion
        #region 通过 idModel 获取当前的 modelInfo

        /// <summary>
        /// 通过 idModel 获取当前的 modelInfo
        /// </summary>
        /// <param name="idModel"></param>
        /// <param name="idCenter"></param>
        /// <param name="idUser"></param>
        /// <param name="cdRoleCode"></param>
        /// <returns></returns>
        public static ModelInfo GetCurrentModelInfoFromIdModel(int idModel, long idCenter, long idUser, string cdRoleCode)
        {
            // Looks up one model by id. The center condition sits in the ON clause of the WFL15
            // inner join, which filters the same as a WHERE condition. There is no open-instance
            // branch here, so a model that is neither assigned nor whitelisted is not found even
            // while it has open instances.
            string strSQL = " SELECT       M.ID_MODEL AS ID_MODEL,       M.CD_MODEL AS CD_MODEL,       M.DS_TITLE AS DS_TITLE,       M.CD_MODEL_TYPE AS CD_MODEL_TYPE,       MR.ID_MODEL_REV AS ID_MODEL_REV,       MR.NR_REVISION AS NR_REVISION,       MR.DT_REVISION AS DT_REVISION,       MR.ID_US_APPROVE AS ID_US_APPROVE,       MR.DT_APPROVE AS DT_APPROVE,       RMV.TX_MIN_VERSION AS TX_MIN_VERSION,       MF.FILE_CONTENT AS FILE_CONTENT FROM   wfl01_models M        INNER JOIN wfl02_models_revisions MR                ON MR.id_model_rev = M.id_current_revision        LEFT JOIN WFL21_MODELS_FILES MF                ON M.ID_MODEL = MF.ID_MODEL        INNER JOIN REF00_USERS_MODELS REF00" +
                                              "   ON REF00.ID_MODEL = M.ID_MODEL AND REF00.ID_USER = " + QueryFormatUtility.Q(idUser) + " AND REF00.ONLY_AGENDA = 0" +
								              "  INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
								              "       ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV" +
                                              "       AND M.id_center =  " + QueryFormatUtility.Q(idCenter) +
                                              " WHERE" +
                                              "  M.is_enabled = 1 " +
                                              "        AND " +
                                              "        M.ID_MODEL = " + QueryFormatUtility.Q(idModel);
            //Model为当前版本权限内所有Model(白名单)
            if (cdRoleCode != "EXT")
            {
                // Added for role codes other than "EXT". UNION returns one row for a model that is
                // both assigned and whitelisted, as long as the model has at most one distinct
                // file content.
                strSQL = strSQL + " UNION " +
                " SELECT " +
                "        M.ID_MODEL AS ID_MODEL, " +
                "       M.CD_MODEL AS CD_MODEL, " +
                "       M.DS_TITLE AS DS_TITLE, " +
                "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE, " +
                "       MR.ID_MODEL_REV AS ID_MODEL_REV, " +
                "       MR.NR_REVISION AS NR_REVISION, " +
                "       MR.DT_REVISION AS DT_REVISION, " +
                "       MR.ID_US_APPROVE AS ID_US_APPROVE, " +
                "       MR.DT_APPROVE AS DT_APPROVE, " +
                "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM " +
                "        wfl01_models M "
                + "        INNER JOIN wfl02_models_revisions MR " +
                "                ON MR.id_model_rev = M.id_current_revision " +
                "        LEFT JOIN WFL21_MODELS_FILES MF " +
                "                ON M.ID_MODEL = MF.ID_MODEL" +
                "        INNER JOIN REF01_USERS_MODELS_WHITELIST REF01" +
                "               ON REF01.ID_MODEL = M.ID_MODEL AND REF01.ONLY_AGENDA = 0" +
                
                "       INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
                "                ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV WHERE" +
                "        M.is_enabled = 1 AND M.id_center = " + QueryFormatUtility.Q(idCenter) +

                "       AND M.ID_MODEL = " + QueryFormatUtility.Q(idModel);
            }
            // With role code "EXT" there is no UNION. Duplicate rows, such as those from several
            // file rows, then reach ObjectFromDb without being collapsed.
            return BObjectList.ObjectFromDb<ModelInfo>(strSQL);
        }
        #endregion

        /// <summary>
        /// 根据模板ModelName 获得当前ModelInof 模板
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="idCenter"></param>
        /// <param name="idUser"></param>
        /// <param name="cdRoleCode"></param>
        /// <returns></returns>
        public static ModelInfo GetCurrentModelInfoFromTitle(string modelName, long idCenter, long idUser, string cdRoleCode)
        {
            // Matches the title with equality, so % and _ in modelName are ordinary characters.
            // Unlike the id lookup, neither the REF00 join nor the whitelist join checks
            // ONLY_AGENDA, so assignments with ONLY_AGENDA set also qualify. Two enabled models in
            // the center that share a title both produce rows.
            string strSQL = " SELECT       M.ID_MODEL AS ID_MODEL,       M.CD_MODEL AS CD_MODEL,       M.DS_TITLE AS DS_TITLE,       M.CD_MODEL_TYPE AS CD_MODEL_TYPE,       MR.ID_MODEL_REV AS ID_MODEL_REV,       MR.NR_REVISION AS NR_REVISION,       MR.DT_REVISION AS DT_REVISION,       MR.ID_US_APPROVE AS ID_US_APPROVE,       MR.DT_APPROVE AS DT_APPROVE,       RMV.TX_MIN_VERSION AS TX_MIN_VERSION,       MF.FILE_CONTENT AS FILE_CONTENT FROM   wfl01_models M        INNER JOIN wfl02_models_revisions MR                ON MR.id_model_rev = M.id_current_revision        LEFT JOIN WFL21_MODELS_FILES MF                ON M.ID_MODEL = MF.ID_MODEL        INNER JOIN REF00_USERS_MODELS REF00" +
                                              "   ON REF00.ID_MODEL = M.ID_MODEL AND REF00.ID_USER = " + QueryFormatUtility.Q(idUser) + "" +
								              "  INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
								              "       ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV" +
                                              "       AND M.id_center =  " + QueryFormatUtility.Q(idCenter) +
                                              " WHERE" +
                                              "  M.is_enabled = 1 " +
                                              "        AND " +
                                              "        M.DS_TITLE = " + QueryFormatUtility.Q(modelName);
            //Model为当前版本权限内所有Model(白名单)
            if (cdRoleCode != "EXT")
            {
                // Whitelist branch for role codes other than "EXT". Any REF01 row for the model
                // qualifies, whatever its ONLY_AGENDA value, and the center and enabled conditions
                // are in WHERE.
                strSQL = strSQL + " UNION " +
                " SELECT " +
                "        M.ID_MODEL AS ID_MODEL, " +
                "       M.CD_MODEL AS CD_MODEL, " +
                "       M.DS_TITLE AS DS_TITLE, " +
                "       M.CD_MODEL_TYPE AS CD_MODEL_TYPE, " +
                "       MR.ID_MODEL_REV AS ID_MODEL_REV, " +
                "       MR.NR_REVISION AS NR_REVISION, " +
                "       MR.DT_REVISION AS DT_REVISION, " +
                "       MR.ID_US_APPROVE AS ID_US_APPROVE, " +
                "       MR.DT_APPROVE AS DT_APPROVE, " +
                "       RMV.TX_MIN_VERSION AS TX_MIN_VERSION," +
                "       MF.FILE_CONTENT AS FILE_CONTENT FROM " +
                
                "        wfl01_models M "+
                "        INNER JOIN wfl02_models_revisions MR " +
                "                ON MR.id_model_rev = M.id_current_revision " +

                "        LEFT JOIN WFL21_MODELS_FILES MF " +
                "                ON M.ID_MODEL = MF.ID_MODEL" +
                "        INNER JOIN REF01_USERS_MODELS_WHITELIST REF01" +
                "               ON REF01.ID_MODEL = M.ID_MODEL"+
                "        INNER JOIN WFL15_REVISION_MIN_VERSION RMV" +
                "                ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV WHERE" +
                "        M.is_enabled = 1 AND M.id_center = " + QueryFormatUtility.Q(idCenter) +


                "       AND M.DS_TITLE = " + QueryFormatUtility.Q(modelName); 
            }
            
            // The UNION result, or the single branch for "EXT", is handed to ObjectFromDb in the
            // same way as in the id lookup.
            return BObjectList.ObjectFromDb<ModelInfo>(strSQL);
        }

        /// <summary>
        /// Loads a model and its current revision by id alone, with no user, role, center or
        /// IS_ENABLED condition, so disabled models and models of any center are returned. The
        /// INNER JOIN on WFL15 still drops models whose current revision has no minimum-version
        /// row.
        /// </summary>
        [Obsolete]
        public static ModelInfo GetModelInfo(long idModel)
        {
            string strSQL = " SELECT       M.ID_MODEL AS ID_MODEL,       M.CD_MODEL AS CD_MODEL,       M.DS_TITLE AS DS_TITLE,       M.CD_MODEL_TYPE AS CD_MODEL_TYPE,       MR.ID_MODEL_REV AS ID_MODEL_REV,       MR.NR_REVISION AS NR_REVISION,       MR.DT_REVISION AS DT_REVISION,       MR.ID_US_APPROVE AS ID_US_APPROVE,       MR.DT_APPROVE AS DT_APPROVE,       RMV.TX_MIN_VERSION AS TX_MIN_VERSION,       MF.FILE_CONTENT AS FILE_CONTENT FROM   wfl01_models M        INNER JOIN wfl02_models_revisions MR                ON MR.id_model_rev = M.id_current_revision        INNER JOIN WFL15_REVISION_MIN_VERSION RMV                ON RMV.ID_MODEL_REV = MR.ID_MODEL_REV       LEFT JOIN WFL21_MODELS_FILES MF                ON M.ID_MODEL = MF.ID_MODEL" +
                                              "  WHERE   M.ID_MODEL = " + QueryFormatUtility.Q(idModel);
            // No UNION is used here, so a model with several file rows yields several rows.
            return BObjectList.ObjectFromDb<ModelInfo>(strSQL);
        }
    }
}
