/*
 * Builds the SQLite statements that a concrete cleaner uses to purge stale workflow models,
 * customer entities, products, events, event objects, instances and user lists from the local
 * database. Each kind of data has a selection query. Models, entities, products and user lists
 * also have a list of DELETE templates with [$...] placeholders, plus a Format method that puts
 * caller-supplied id lists into every template while keeping their order. Age-based rules share
 * the DateLimit cutoff, while the event and instance rules read AdvancedDataDownloadSettings
 * through the settings provider for each center of the signed-in user. GetChunkedDeleteScript
 * turns an id list into DELETE statements of bounded size, and GetNumberOfInstanceToDelete runs
 * the instance selection and returns how many rows it found.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TaltaTor.Core.Data;
using ValvaRex.Enums.Settings.CustomSettings;
using System.Linq;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.CustomSettingsProviders;
namespace TaltaTor.Core.Cleaner
{
    // Cleaner to remove unneeded data from taltator to improve perfomance
    public abstract class AbstractCleaner : ICleaner
    {

        /// <summary>
        /// Never later than today minus BACK_DAYS_LIMIT; the getter moves it forward as days pass.
        /// </summary>
        private DateTime _DateLimit;
        /// <summary>
        /// Set by the constructor and read once per center inside the event and instance
        /// selections.
        /// </summary>
        protected ICustomSettingsProvider _SettingsProvider;
        /// <summary>
        /// Age in days used as the cutoff for the model, entity and product selections through
        /// DateLimit.
        /// </summary>
        private const int BACK_DAYS_LIMIT = 10;
        /// <summary>
        /// Read only by GetChunkedDeleteScript, where it caps the number of ids in one DELETE.
        /// </summary>
        private const int DELETE_CHUNK_SIZE = 100;
        public DateTime DateLimit
        {
            // Recomputed on each read, so a long-lived cleaner still keeps a 10-day margin.
            // Example: on the 20th the limit is the 10th at midnight.
            get
            {
                // The field is only ever assigned this same formula, here and in the constructor.
                // So the comparison just advances it when the date has changed since the last
                // read.
                if (this._DateLimit < DateTime.Now.Date.AddDays(-1 * BACK_DAYS_LIMIT))
                    this._DateLimit = DateTime.Now.Date.AddDays(-1 * BACK_DAYS_LIMIT);
                return _DateLimit;
            }
        }
        /// <summary>
        /// Seeds the cutoff at construction; the getter then keeps it current.
        /// </summary>
        public AbstractCleaner(ICustomSettingsProvider settingsProvider)
        {
            _DateLimit = DateTime.Now.Date.AddDays(-1 * BACK_DAYS_LIMIT);
            _SettingsProvider = settingsProvider;
        }

        /// <summary>
        /// The clean steps are left to subclasses; this class supplies only the SQL text and the id
        /// substitution they can build on.
        /// </summary>
        public abstract void CleanOldModels();

        public abstract void CleanOldEntities();

        public abstract void CleanOldProducts();

        public abstract void CleanEvents();

        public abstract void CleanDirtyEventsObject();

        public abstract void CleanInstances();

        /// <summary>
        /// The only asynchronous clean step; all the others return void.
        /// </summary>
        public abstract System.Threading.Tasks.Task CleanResources();

        public abstract void CleanUserList();

        /// <summary>
        /// A model counts as in use when any of its revisions has an instance. The left join with
        /// the IS NULL test keeps only models that have none.
        /// </summary>
        protected string GetModelsToCleanScript()
        {
            // Models that are disabled, last updated before DateLimit, and whose revisions are
            // referenced by no instance.
            string SQL = " select wfl01.ID_MODEL " +
                          " from WFL01_MODELS wfl01 " +
                          " left join " +
                          "(" +
                          "           select wfl02.ID_MODEL " +
                          "           from WFL11_INSTANCES wfl11 " +
                          "           inner join WFL02_MODELS_REVISIONS wfl02 on wfl02.ID_MODEL_REV = wfl11.ID_MODEL_REV " +
                          "           " +
                          " ) wfl02_used on wfl02_used.ID_MODEL = wfl01.ID_MODEL  where wfl01.IS_ENABLED = 0 " +
                          "and wfl01.DT_UPDATE < " + QueryFormatUtility.Q(this.DateLimit) + " and wfl02_used.ID_MODEL is null";
            return SQL;
        }

        /// <summary>
        /// No enabled flag or DateLimit test applies here, so unused older revisions of enabled,
        /// recently updated models are selected too.
        /// </summary>
        protected string GetRevisionsToCleanScript()
        {
            // Non-current revisions with no instance attached; a model's current revision is never
            // selected.
            string SQL = " select wfl02.ID_MODEL_REV from WFL02_MODELS_REVISIONS wfl02 " +
                            "inner join WFL01_MODELS wfl01 on wfl01.ID_MODEL = wfl02.ID_MODEL and wfl01.ID_CURRENT_REVISION <> wfl02.ID_MODEL_REV " +
                            "left join WFL11_INSTANCES wfl11 on wfl11.ID_MODEL_REV = wfl02.ID_MODEL_REV   where wfl11.UI_INSTANCE is null";

            return SQL;
        }

        /// <summary>
        /// Returns four templates that must run in list order. The first three take both
        /// placeholders, so both the model ids and the revision ids must be filled before running
        /// them.
        /// </summary>
        protected List<string> ModelsDeleteCascadeScripts()
        {
            
            string SQL;
            List<string> queryList = new List<string>();

            // Child rows are deleted before WFL02 and WFL01 so the subqueries that join to WFL02
            // still find their revisions.
            SQL = "DELETE FROM WFL04_MODELS_VARIABLES WHERE UI_SYNC IN " +
                   "(SELECT WFL04.UI_SYNC FROM WFL04_MODELS_VARIABLES WFL04 " +
                    " INNER JOIN WFL02_MODELS_REVISIONS WFL02 " +
                    " ON WFL04.ID_MODEL_REV =  WFL02.ID_MODEL_REV " +
                    "WHERE WFL02.ID_MODEL_REV IN " +
                    " ([$MODELSREVISIONSTODEL]) " +
                    "OR WFL02.ID_MODEL IN ([$MODELSTODEL])" +
                    ")";
            queryList.Add(SQL);
            
            // Steps of the matched revisions, chosen the same way as the variables above.
            SQL = "DELETE FROM WFL03_MODELS_STEPS WHERE UI_SYNC IN " +
                    "( " +
                    "SELECT WFL03.UI_SYNC FROM WFL03_MODELS_STEPS WFL03 " +
                    " INNER JOIN WFL02_MODELS_REVISIONS WFL02 " +
                    " ON WFL03.ID_MODEL_REV =  WFL02.ID_MODEL_REV " +
                    "WHERE WFL02.ID_MODEL_REV IN " +
                    " ([$MODELSREVISIONSTODEL])" +
                    "OR WFL02.ID_MODEL IN ([$MODELSTODEL])" +
                    ")";

            queryList.Add(SQL);

            // The placeholders must be replaced with non-empty lists first; "IN ()" is not valid
            // SQLite.
            SQL = " DELETE FROM WFL02_MODELS_REVISIONS WHERE ID_MODEL_REV IN " +
                    " ([$MODELSREVISIONSTODEL]) " +
                    "OR ID_MODEL IN " +
                    "([$MODELSTODEL])";
            queryList.Add(SQL);

            // The model rows go last, after every revision-keyed row that the earlier statements
            // look up through WFL02.
            SQL = " DELETE FROM WFL01_MODELS WHERE ID_MODEL IN " +
                    "([$MODELSTODEL])";


            queryList.Add(SQL);

            return queryList;
        }

        /// <summary>
        /// Returns a new list in the same order as scriptList, leaving the templates unchanged.
        /// Example: with modelsToDel "1,2", the text IN ([$MODELSTODEL]) becomes IN (1,2).
        /// </summary>
        protected List<string> FormatModelsCleaning(List<string> scriptList, string modelsToDel, string revisionsToDel)
        {

            List<string> returnScript = new List<string>();
            scriptList.ForEach((string script) =>
            {
                // Values are substituted as-is, so callers must pass already quoted,
                // comma-separated ids.
                returnScript.Add(script.Replace("[$MODELSTODEL]", modelsToDel).Replace("[$MODELSREVISIONSTODEL]", revisionsToDel));
            });

            return returnScript;
        }

        /// <summary>
        /// An entity is kept if even one of its revisions is referenced by an instance variable,
        /// whatever the age of the other revisions.
        /// </summary>
        protected string GetEntitiesToCleanScript()
        {
            // Disabled, old customer entities whose revisions are not a CUSTOMER-type value of any
            // instance variable.
            string SQL = " select arc03.UI_SYNC " +
                            " from ARC03_ENTITIES arc03 " +
                            " left join " +
                            " ( " +
                            " select arc04.UI_ENTITY " +
                            " from ARC04_ENTITIES_REVISIONS arc04 " +
                            " inner join WFL14_INSTANCES_VARIABLES wfl14 on wfl14.UI_VALUE = arc04.UI_SYNC " +
                            " inner join WFL04_MODELS_VARIABLES wfl04 " +
                            " on wfl04.ID_MODEL_REV = wfl14.ID_MODEL_REV " +
                            " and wfl04.ID_VARIABLE = wfl14.ID_VARIABLE " +
                            " and wfl04.CD_INPUT_TYPE = " + QueryFormatUtility.Q("CUSTOMER") +

                            " ) arc04_used on arc04_used.UI_ENTITY = arc03.UI_SYNC " +
                            " where arc03.IS_ENABLED = 0 " +
                            "and arc03.DT_UPDATE <  " + QueryFormatUtility.Q(this.DateLimit) + " and arc04_used.UI_ENTITY is null";


            return SQL;
        }

        /// <summary>
        /// Because of the inner join to ENTITIES_CURRENT_REVISION, an entity with no row there
        /// contributes no revisions. No enabled flag or date test applies.
        /// </summary>
        protected string GetEntitiesRevisionsToCleanScript()
        {
            // Only revisions other than the current one that no CUSTOMER instance variable points
            // to.
            string SQL = " select arc04.UI_SYNC " +
                            " from ARC04_ENTITIES_REVISIONS arc04 " +
                            " inner join ARC03_ENTITIES arc03  on arc03.UI_SYNC = arc04.UI_ENTITY " +
                            " inner join ENTITIES_CURRENT_REVISION currev on currev.UI_ENTITY = arc03.UI_SYNC " +
                            " and currev.UI_ENTITY_REV <> arc04.UI_SYNC " +
                             "left join " +
                            "           (" +
                            "           select wfl14.UI_VALUE " +
                            "           from WFL14_INSTANCES_VARIABLES wfl14 " +
                            "           " +
                            "           inner join WFL04_MODELS_VARIABLES wfl04 " +
                            "                on wfl04.ID_MODEL_REV = wfl14.ID_MODEL_REV " +
                            "                and wfl04.ID_VARIABLE = wfl14.ID_VARIABLE " +
                            " and wfl04.CD_INPUT_TYPE = " + QueryFormatUtility.Q("CUSTOMER") +
                            "           " +
                            "           " +
                            "           ) wfl14_used on wfl14_used.UI_VALUE = arc04.UI_SYNC where wfl14_used.UI_VALUE is null";

            return SQL;
        }

        /// <summary>
        /// Three templates: [$ENTITIESREVISIONSTODEL] appears only in the first, and
        /// [$ENTITIESTODEL] appears in all three.
        /// </summary>
        protected List<string> EntitiesDeleteCascadeScripts()
        {
            List<string> queryList = new List<string>();
            // Revisions go first; ENTITIES_CURRENT_REVISION is removed last so it can still serve
            // the selection until then.
            string SQL = " DELETE FROM ARC04_ENTITIES_REVISIONS WHERE UI_SYNC IN " +
                    " ([$ENTITIESREVISIONSTODEL]) " +
                    "OR UI_ENTITY IN " +
                    "([$ENTITIESTODEL])";
            queryList.Add(SQL);

            SQL = " DELETE FROM ARC03_ENTITIES WHERE UI_SYNC IN " +
                   "([$ENTITIESTODEL])";
            queryList.Add(SQL);

            SQL = " DELETE FROM ENTITIES_CURRENT_REVISION WHERE UI_ENTITY IN " +
                  "([$ENTITIESTODEL])";
            queryList.Add(SQL);

            return queryList;
        }

        /// <summary>
        /// Same substitution as FormatModelsCleaning, using the entity placeholders; the output
        /// keeps the order of the input.
        /// </summary>
        protected List<string> FormatEntitiesCleaning(List<string> scriptList, string entitiesToDel, string entitiesRevisionsToDel)
        {

            List<string> returnScript = new List<string>();
            scriptList.ForEach((string script) =>
            {
                returnScript.Add(script.Replace("[$ENTITIESTODEL]", entitiesToDel).Replace("[$ENTITIESREVISIONSTODEL]", entitiesRevisionsToDel));
            });

            return returnScript;
        }

        protected string GetProductsToCleanScript()
        {
            // Same rule as entities, applied to products and PRODUCT-type variables.
            string SQL = " select arc05.UI_SYNC " +
                            " from ARC05_PRODUCTS arc05 " +
                            " left join " +
                            " ( " +
                            " select arc06.UI_PRODUCT " +
                            " from ARC06_PRODUCTS_REVISIONS arc06 " +
                            " inner join WFL14_INSTANCES_VARIABLES wfl14 on wfl14.UI_VALUE = arc06.UI_SYNC " +
                            " inner join WFL04_MODELS_VARIABLES wfl04 " +
                            " on wfl04.ID_MODEL_REV = wfl14.ID_MODEL_REV " +
                            " and wfl04.ID_VARIABLE = wfl14.ID_VARIABLE " +
                            " and wfl04.CD_INPUT_TYPE = " + QueryFormatUtility.Q("PRODUCT") +

                            " ) arc06_used on arc06_used.UI_PRODUCT = arc05.UI_SYNC " +
                            " where arc05.IS_ENABLED = 0 " +
                            "and arc05.DT_UPDATE <  " + QueryFormatUtility.Q(this.DateLimit) + " and arc06_used.UI_PRODUCT is null";


            return SQL;
        }

        /// <summary>
        /// Product counterpart of GetEntitiesRevisionsToCleanScript. Current revisions come from
        /// PRODUCT_CURRENT_REVISION, and only PRODUCT-type variable values count as references.
        /// </summary>
        protected string GetProductsRevisionsToCleanScript()
        {
            string SQL = " select arc06.UI_SYNC " +
                            " from ARC06_PRODUCTS_REVISIONS arc06 " +
                            " inner join ARC05_PRODUCTS arc05  on arc05.UI_SYNC = arc06.UI_PRODUCT " +
                            " inner join PRODUCT_CURRENT_REVISION currev on currev.UI_PRODUCT = arc05.UI_SYNC " +
                            " and currev.UI_PRODUCT_REV <> arc06.UI_SYNC " +
                             "left join " +
                            "           (" +
                            "           select wfl14.UI_VALUE " +
                            "           from WFL14_INSTANCES_VARIABLES wfl14 " +
                            "           " +
                            "           inner join WFL04_MODELS_VARIABLES wfl04 " +
                            "                on wfl04.ID_MODEL_REV = wfl14.ID_MODEL_REV " +
                            " and wfl14.ID_VARIABLE  = wfl04.ID_VARIABLE " +
                            " and wfl04.CD_INPUT_TYPE = " + QueryFormatUtility.Q("PRODUCT") +
                            "           " +
                            "           " +
                            "           ) wfl14_used on wfl14_used.UI_VALUE = arc06.UI_SYNC where wfl14_used.UI_VALUE is null";

            return SQL;
        }

        /// <summary>
        /// Same three-step shape as the entity templates. [$PRODUCTSREVISIONSTODEL] is used only by
        /// the first statement.
        /// </summary>
        protected List<string> ProductsDeleteCascadeScripts()
        {
            List<string> queryList = new List<string>();
            string SQL = string.Empty;
            // Deleted in the same order as entities: revisions, product rows, then
            // current-revision links.
            SQL = " DELETE FROM ARC06_PRODUCTS_REVISIONS WHERE UI_SYNC IN " +
                    " ([$PRODUCTSREVISIONSTODEL]) " +
                    "OR UI_PRODUCT IN " +
                    "([$PRODUCTSTODEL])";
            queryList.Add(SQL);

            SQL = " DELETE FROM ARC05_PRODUCTS WHERE UI_SYNC IN " +
                   "([$PRODUCTSTODEL])";
            queryList.Add(SQL);

            SQL = " DELETE FROM PRODUCT_CURRENT_REVISION WHERE UI_PRODUCT IN " +
                  "([$PRODUCTSTODEL])";
            queryList.Add(SQL);

            return queryList;
        }

        /// <summary>
        /// Product counterpart of FormatEntitiesCleaning; both placeholders are replaced in every
        /// template.
        /// </summary>
        protected List<string> FormatProductsCleaning(List<string> scriptList, string productsToDel, string productsRevisionsToDel)
        {

            List<string> returnScript = new List<string>();
            scriptList.ForEach((string script) =>
            {
                returnScript.Add(script.Replace("[$PRODUCTSTODEL]",
                                                productsToDel).
                                                Replace("[$PRODUCTSREVISIONSTODEL]",
                                                        productsRevisionsToDel));
            });

            return returnScript;
        }

        /// <summary>
        /// An event is selected by any of three tests: its status is ABORTED or INVALID; it lies
        /// outside its center's visibility window; or it is DONE and its instance ended longer ago
        /// than that center's validity hours allow.
        /// </summary>
        protected string GetEventsToCleanScript()
        {
            string SQL = string.Empty;
            string sqlEventsRangeFilter = string.Empty;
            string sqlValidityHoursFilter = string.Empty;
            
            // One OR-ed clause per center of the signed-in user, each using that center's own
            // visibility settings. With no centers the filters stay empty and "OR ()" makes the
            // query invalid.
            App.Instance.AuthenticatedUser.Centers.Select((c) => c.IdCenter).ToList().ForEach((long idCenter) => 
            {
                // Per-center fragments, appended to the two running filters at the end of each
                // pass.
                string filter = string.Empty;
                string filter2 = string.Empty;
                // Fetched inside the loop, so each center can have its own window and hour limit.
                AdvancedDataDownloadSettings settings = this._SettingsProvider.GetSettingOrDefault<AdvancedDataDownloadSettings>(CustomSettingsTypes.AdvancedDataDownloadSettings, idCenter);
                // The OR separator is added only after an earlier center has contributed a clause,
                // so the first clause has none.
                if (sqlEventsRangeFilter != string.Empty)
                    filter += " OR ";
                // Selects events of this center lying wholly outside the window from today minus
                // back-days to today plus forward-days plus one; the extra day covers events
                // ending during the last visible day.
                filter += " ( EVT01.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + " AND NOT (EVT01.EVENT_START BETWEEN DATE('NOW', '-" + QueryFormatUtility.Q(settings.ConfirmedEventsBackDaysVisibility) + " DAY')"
                        + " AND DATE('NOW', '+" + QueryFormatUtility.Q(settings.ConfirmedEventsForwardDaysVisibility + 1) + " DAY') "
                        + " OR EVT01.EVENT_END BETWEEN DATE('NOW', '-" + QueryFormatUtility.Q(settings.ConfirmedEventsBackDaysVisibility) + " DAY')"
                        + " AND DATE('NOW', '+" + QueryFormatUtility.Q(settings.ConfirmedEventsForwardDaysVisibility + 1) + " DAY') "
                        + " OR (EVT01.EVENT_START < DATE('NOW', '-" + QueryFormatUtility.Q(settings.ConfirmedEventsBackDaysVisibility) + " DAY')"
                        + " AND EVT01.EVENT_END > DATE('NOW', '+" + QueryFormatUtility.Q(settings.ConfirmedEventsForwardDaysVisibility + 1) + " DAY')) )) " ;
                // Example: with back-days 3 and forward-days 2, the kept window runs from three
                // days ago to three days ahead. Events that start, end or span across it are kept;
                // any other event of that center is selected.
                sqlEventsRangeFilter += filter;

                if (sqlValidityHoursFilter != string.Empty)
                    filter2 += " OR ";
                // The hour count is inserted unquoted into the SQLite modifier, e.g. 48 gives
                // DATETIME('NOW','-48 HOUR').
                filter2 += " (EVT01.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + " AND WFL11.DT_END < DATETIME('NOW','-" + settings.ClosedEventsValidityHours.ToString() + " HOUR'))";
                // Each center's hour clause is matched only together with the DONE status and a
                // linked instance, in the final WHERE.
                sqlValidityHoursFilter += filter2;
            });

            // The LEFT JOIN keeps events without an instance. Those events can still match on
            // status or range, while the DONE branch requires an instance through the IS NOT NULL
            // test.
            SQL = " SELECT EVT01.UI_SYNC FROM EVT01_EVENTS EVT01 INNER JOIN TYPE_EVENT_STATUS TP ON EVT01.ID_EVENT_STATUS = "
                + "TP.ID_EVENT_STATUS LEFT JOIN  WFL11_INSTANCES WFL11  ON EVT01.UI_INSTANCE =  WFL11.UI_INSTANCE "
                + "WHERE "
                + "TP.CD_STATUS_CODE IN ('ABORTED', 'INVALID') "
                    + "OR (" + sqlEventsRangeFilter + ") "
                   + "OR ( " +
                    " TP.CD_STATUS_CODE = 'DONE' " +
                 " AND " +
                 " WFL11.UI_INSTANCE IS NOT NULL " +
                 " AND ("+ sqlValidityHoursFilter +")" +
                 ")";
            return SQL;
        }

        protected string GetEventObjectToCleanSrcipt()
        {
            // Event objects whose parent event no longer exists, so run this after event deletion.
            string SQL = " SELECT EVT02.UI_SYNC FROM " +
                         " EVT02_EVENTS_OBJECTS EVT02 " +
                         " LEFT JOIN EVT01_EVENTS EVT01 " +
                       "   ON EVT02.UI_EVENT = EVT01.UI_SYNC WHERE EVT01.UI_SYNC IS NULL ";
            return SQL;
        }

        /// <summary>
        /// Selects instances that are ABORTED; that are CLOSED, have a linked event and ended more
        /// than a day ago; or that are CLOSED with no event and ended longer ago than the validity
        /// hours of their model's center.
        /// </summary>
        protected string GetInstancesToCleanScript()
        {
            string sqlValidityHoursFilter = string.Empty;

            // Same per-center loop as the event query, but the clause is keyed on the model's
            // center instead of the event's.
            App.Instance.AuthenticatedUser.Centers.Select((c) => c.IdCenter).ToList().ForEach((long idCenter) =>
            {
                string filter = string.Empty;
                AdvancedDataDownloadSettings settings = this._SettingsProvider.GetSettingOrDefault<AdvancedDataDownloadSettings>(CustomSettingsTypes.AdvancedDataDownloadSettings, idCenter);
                if (sqlValidityHoursFilter != string.Empty)
                    filter += " OR ";
                filter += " (" +
                         "   WFL01.ID_CENTER = " + QueryFormatUtility.Q(idCenter) +
                         "   AND " +
                         "    WFL11.DT_END < DATETIME('NOW','-" + settings.ClosedEventsValidityHours.ToString() + " HOUR') )";
                sqlValidityHoursFilter += filter;
            });
            // The inner joins through WFL02 and WFL01 mean that an instance whose revision or
            // model row is absent is never selected.
            string SQL = "SELECT WFL11.UI_INSTANCE FROM WFL11_INSTANCES WFL11 INNER JOIN WFL02_MODELS_REVISIONS WFL02 " +
                     "ON WFL11.ID_MODEL_REV = WFL02.ID_MODEL_REV " +
                     "INNER JOIN WFL01_MODELS WFL01 " +
                     "ON WFL02.ID_MODEL = WFL01.ID_MODEL " +
                     "LEFT JOIN EVT01_EVENTS EVT01 ON EVT01.UI_INSTANCE = WFL11.UI_INSTANCE " +
                     "WHERE " +

                      " WFL11.CD_STATUS IN ('ABORTED') " +
                     "OR " +
                     " (WFL11.CD_STATUS IN ('CLOSED') AND EVT01.UI_INSTANCE IS NOT NULL AND  WFL11.DT_END < DATETIME('NOW', '-1 DAY'))" +
                       "OR " +
                         " (WFL11.CD_STATUS IN ('CLOSED') AND EVT01.UI_INSTANCE IS NULL " +
                  " AND (" +
                  sqlValidityHoursFilter + 
                 "))";
            return SQL;
        }


        /// <summary>
        /// Every instance not CLOSED or ABORTED is returned, with no date or center filter.
        /// </summary>
        protected string GetResourcesToCleanScript()
        {

            // Lists open instances, which are the ones whose resources are still needed.
            string SQL = "SELECT UI_INSTANCE FROM WFL11_INSTANCES WHERE CD_STATUS NOT IN ('CLOSED', 'ABORTED')";

            return SQL;
        }

        /// <summary>
        /// Because of the OR, a disabled list is selected even while associations still reference
        /// it.
        /// </summary>
        protected string GetUserListToCleanScript()
        {
            // Lists are removed when disabled or when no association references them.
            string SQL = " SELECT ARC07.UI_SYNC " +
                                "   FROM ARC07_USERS_LISTS ARC07 " +
                                "LEFT JOIN ARC10_USERS_LIST_ASSOCIATIONS ARC10 " +
                                "    ON  ARC07.UI_SYNC = ARC10.UI_LIST" +
                                " WHERE ARC10.UI_LIST IS NULL " +
                                "  OR ARC07.IS_ENABLED = 0";


            return SQL;
        }

        /// <summary>
        /// The list rows come first, then their fields and values, which are keyed by UI_LIST; all
        /// three statements take the same id list.
        /// </summary>
        protected List<string> UserListDeleteCascadeScripts()
        {
            List<string> queryList = new List<string>();
            string script = " DELETE FROM ARC07_USERS_LISTS WHERE UI_SYNC IN " +
                                    "  ([$USERS_LISTS])";
            queryList.Add(script);

            script = " DELETE FROM ARC08_USERS_LIST_FIELDS WHERE UI_LIST IN " +
                     "([$USERS_LISTS])";
            queryList.Add(script);

            script = " DELETE FROM ARC09_USERS_LIST_VALUES WHERE UI_LIST IN " +
                   "([$USERS_LISTS])";
            queryList.Add(script);

            return queryList;
        }

        /// <summary>
        /// Single-placeholder counterpart of the other Format methods; order is preserved.
        /// </summary>
        protected List<string> FormatUserListCleaning(List<string> scriptList, string userListToDel)
        {

            List<string> returnScript = new List<string>();
            scriptList.ForEach((string script) =>
            {
                returnScript.Add(script.Replace("[$USERS_LISTS]", userListToDel));
                                                
            });

            return returnScript;
        }

        /// <summary>
        /// Builds the statements without running them. Each value passes through
        /// QueryFormatUtility.Q, while tableName and fieldName are inserted exactly as given.
        /// </summary>
        protected List<string> GetChunkedDeleteScript<T>(IList<T> objList, string tableName, string fieldName)
        {
            List<string> queryList = new List<string>();

            // Int32.MaxValue is only an upper bound; the loop stops at the first empty chunk, so
            // an empty list yields no statements.
            for (int i = 0; i < Int32.MaxValue; i++)
            {
                // At most 100 ids per DELETE keeps each statement short. Example: 250 ids give
                // chunks of 100, 100 and 50.
                List<T> currentTasks = objList.Skip(DELETE_CHUNK_SIZE * i).Take(DELETE_CHUNK_SIZE).ToList();
                // Skip moves past whole chunks, so the first empty chunk marks the end of the
                // list.
                if (currentTasks.Count == 0)
                    break;

                // The "?" and "!" in this text mark where the table name and field name go.
                StringBuilder sb = new StringBuilder("DELETE FROM ? WHERE ! IN(");
                currentTasks.ForEach((T x) =>
                {
                    // Each value is followed by a comma, so the list always ends with one extra
                    // comma.
                    sb.Append(TaltaTor.Core.Data.QueryFormatUtility.Q(x));
                    sb.Append(",");
                });

                // remove last comma "," 
                sb.Remove(sb.Length - 1, 1);
                // The chunk is never empty at this point, so the removal above always drops a
                // comma and never the opening parenthesis.
                sb.Append(")");
                // "?" and "!" are replaced after values are quoted, so a quoted value containing
                // either character is changed too.
                queryList.Add(sb.ToString().Replace("?", tableName).Replace("!", fieldName));
            }

            return queryList;
        }
        /// <summary>
        /// Public helper that runs the instance selection right away and returns the number of rows
        /// it found.
        /// </summary>
        public int GetNumberOfInstanceToDelete()
        {
            int instancesToDelegate = 0;
            // Returns 0 when the instances table has not been created yet, so the count query
            // never runs against it.
            if (App.Instance.Db.ExistsTable("WFL11_INSTANCES"))
            {

                string SQL = this.GetInstancesToCleanScript();

                // Runs against App.Instance.Db straight away; the returned ids are used only for
                // their count.
                Guid[] uiInstance = App.Instance.Db.QueryGuidArray(SQL);

                instancesToDelegate = uiInstance.Count();
            }

            return instancesToDelegate;
        }
    }
}
