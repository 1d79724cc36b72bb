/*
 * Deletes stale data in three ways: ids become comma-joined condition strings for cascade delete
 * scripts (models, entities, products, user lists), event and workflow-instance rows are removed
 * through per-table delete scripts, and picture folders are removed on disk. Each database cleaner
 * first runs a selection script from the AbstractCleaner base to get ids. It then turns those ids
 * into scripts and runs them one at a time through App.Instance.Db, in list order. Methods guarded
 * by table checks do nothing when the parent table is missing and skip any absent child table.
 * CleanResources is the only async member and works on folders rather than rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using TaltaTor.Core.Base;
using TaltaTor.Core.Data;
using TaltaTor.Core.CustomSettingsProviders;

namespace TaltaTor.Core.Cleaner
{
    public class Cleaner: AbstractCleaner
    {
        /// <summary>
        /// Passes the settings provider to AbstractCleaner. This class keeps no state of its own;
        /// every method reaches the database and file manager through App.Instance.
        /// </summary>
        public Cleaner(ICustomSettingsProvider settingsProvider):base(settingsProvider){ }

        /// <summary>
        /// Both selection queries run before any delete script, so the revision ids are picked from
        /// the same data as the model ids.
        /// </summary>
        public override void CleanOldModels()
        {
            string modelsToCleanQuery = GetModelsToCleanScript();
            string revisionsToCleanQuery = GetRevisionsToCleanScript();

            string modelsInCondition = string.Empty;
            string revisionInCondition = string.Empty;

            var idModelsToDelete = App.Instance.Db.QueryIntegerArray(modelsToCleanQuery);

            // Joins the Q() form of each id with commas. For example, ids 4 and 9 build Q(4), a
            // comma, Q(9) and a trailing comma. Remove then drops that last comma, which works
            // only because this branch has at least one id.
            if (idModelsToDelete.Length > 0)
            {
                var sb = new StringBuilder();
                idModelsToDelete.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                modelsInCondition = sb.ToString();
            }
            else
            {
                // With no ids, the condition falls back to the Q() form of long.MinValue, a value
                // no int id from QueryIntegerArray can equal, so the string handed on is never
                // empty.
                modelsInCondition = long.MinValue.Q();
            }


            int[] idRevisionsToDelete = App.Instance.Db.QueryIntegerArray(revisionsToCleanQuery);

            if (idRevisionsToDelete.Length > 0)
            {
                var sb = new StringBuilder();
                idRevisionsToDelete.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                revisionInCondition = sb.ToString();
            }
            else
            {
                revisionInCondition = long.MinValue.Q();
            }


            // FormatModelsCleaning fills the cascade scripts with both conditions. The returned
            // list runs in its own order, one QueryExec per script, and a script that throws stops
            // the loop so the later scripts are not run.
            List<string> cleanScript = FormatModelsCleaning(ModelsDeleteCascadeScripts(), modelsInCondition, revisionInCondition);

            cleanScript.ForEach(script => App.Instance.Db.QueryExec(script));
        }
        /// <summary>
        /// Follows the same flow as CleanOldModels but with Guid ids, so the empty-list fallback is
        /// the Q() form of Guid.Empty instead of long.MinValue.
        /// </summary>
        public override void CleanOldEntities()
        {
            string entitiesToCleanQuery = GetEntitiesToCleanScript();
            string entitiesRevisionsToCleanQuery = GetEntitiesRevisionsToCleanScript();

            string entitiesInCondition = string.Empty;
            string entitiesRevisionsInCondition = string.Empty;

            Guid[] idEntitiesToDelete = App.Instance.Db.QueryGuidArray(entitiesToCleanQuery);

            if (idEntitiesToDelete.Length > 0)
            {
                var sb = new StringBuilder();
                idEntitiesToDelete.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                entitiesInCondition = sb.ToString();
            }
            else
            {
                entitiesInCondition = Guid.Empty.Q();
            }

            Guid[] idEntitiesRevisionsToDelete = App.Instance.Db.QueryGuidArray(entitiesRevisionsToCleanQuery);

            if (idEntitiesRevisionsToDelete.Length > 0)
            {
                var sb = new StringBuilder();
                idEntitiesRevisionsToDelete.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                entitiesRevisionsInCondition = sb.ToString();
            }
            else
            {
                entitiesRevisionsInCondition = Guid.Empty.Q();
            }

            List<string> cleanScript = FormatEntitiesCleaning(EntitiesDeleteCascadeScripts(), entitiesInCondition, entitiesRevisionsInCondition);

            cleanScript.ForEach(script => App.Instance.Db.QueryExec(script));
        }
        /// <summary>
        /// Mirrors CleanOldEntities for products: product ids and product revision ids become the
        /// two condition strings given to FormatProductsCleaning.
        /// </summary>
        public override void CleanOldProducts()
        {
            string productsToCleanQuery = GetProductsToCleanScript();
            string productsRevisionsToCleanQuery = GetProductsRevisionsToCleanScript();

            string productsInCondition = string.Empty;
            string productsRevisionsInCondition = string.Empty;

            Guid[] idProductsToDelete = App.Instance.Db.QueryGuidArray(productsToCleanQuery);

            if (idProductsToDelete.Length > 0)
            {
                var sb = new StringBuilder();
                idProductsToDelete.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                productsInCondition= sb.ToString();
            }
            else
            {
                productsInCondition = Guid.Empty.Q();
            }

            Guid[] idProductsRevisionsToDelete = App.Instance.Db.QueryGuidArray(productsRevisionsToCleanQuery);

            if (idProductsRevisionsToDelete.Length > 0)
            {
                var sb = new StringBuilder();
                idProductsRevisionsToDelete.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                productsRevisionsInCondition = sb.ToString();
            }
            else
            {
                productsRevisionsInCondition = Guid.Empty.Q();
            }

            List<string> cleanScript = FormatProductsCleaning(ProductsDeleteCascadeScripts(), productsInCondition, productsRevisionsInCondition);

            cleanScript.ForEach(script => App.Instance.Db.QueryExec(script));
        }
        /// <summary>
        /// Nothing runs unless EVT01_EVENTS exists. The event id list is fetched once and reused
        /// for both tables.
        /// </summary>
        public override void CleanEvents()
        {
            if (App.Instance.Db.ExistsTable("EVT01_EVENTS"))
            {
                string targetToCleanQuery = GetEventsToCleanScript();

                var eventsToDelete = App.Instance.Db.QueryGuidArray(targetToCleanQuery).ToList();

                // Rows in EVT02_EVENTS_OBJECTS that point at the chosen events through UI_EVENT
                // are deleted first, so none is left referring to an event removed in the next
                // step. This step is skipped if the table is absent.
                if (App.Instance.Db.ExistsTable("EVT02_EVENTS_OBJECTS"))
                {
                    var scriptEventsObjects = GetChunkedDeleteScript(eventsToDelete, "EVT02_EVENTS_OBJECTS", "UI_EVENT");
                    scriptEventsObjects.ForEach(script => App.Instance.Db.QueryExec(script));
                }

                // The events themselves are matched on their own UI_SYNC column.
                var scriptEvents = GetChunkedDeleteScript(eventsToDelete, "EVT01_EVENTS", "UI_SYNC");
                scriptEvents.ForEach(script => App.Instance.Db.QueryExec(script));
            }
        }
        /// <summary>
        /// Needs both event tables. The selected ids are matched against the UI_SYNC column of
        /// EVT02_EVENTS_OBJECTS rather than UI_EVENT, so each id names an event-object row
        /// directly.
        /// </summary>
        public override void CleanDirtyEventsObject()
        {
            if (App.Instance.Db.ExistsTable("EVT01_EVENTS") && App.Instance.Db.ExistsTable("EVT02_EVENTS_OBJECTS"))
            {
                string targetToCleanQuery = GetEventObjectToCleanSrcipt();

                var eventsObjectToDelete = App.Instance.Db.QueryGuidArray(targetToCleanQuery).ToList();
                var scriptEventsObjects = GetChunkedDeleteScript(eventsObjectToDelete, "EVT02_EVENTS_OBJECTS", "UI_SYNC");
                scriptEventsObjects.ForEach(script => App.Instance.Db.QueryExec(script));
            }
        }
        /// <summary>
        /// The three child tables keyed by UI_INSTANCE (refs, variables, steps) are each cleared,
        /// only if present, before WFL11_INSTANCES, so the parent rows go last.
        /// </summary>
        public override void CleanInstances()
        {
            if (App.Instance.Db.ExistsTable("WFL11_INSTANCES"))
            {
                string targetToCleanQuery = GetInstancesToCleanScript();

                var instanceToDelete = App.Instance.Db.QueryGuidArray(targetToCleanQuery).ToList();

                if (App.Instance.Db.ExistsTable("WFL13_INSTANCES_REFS"))
                {
                    var scriptInstancesRefs = GetChunkedDeleteScript(instanceToDelete, "WFL13_INSTANCES_REFS", "UI_INSTANCE");
                    scriptInstancesRefs.ForEach(script => App.Instance.Db.QueryExec(script));
                }

                if (App.Instance.Db.ExistsTable("WFL14_INSTANCES_VARIABLES"))
                {
                    var scriptInstancesVars = GetChunkedDeleteScript(instanceToDelete, "WFL14_INSTANCES_VARIABLES", "UI_INSTANCE");
                    scriptInstancesVars.ForEach(script => App.Instance.Db.QueryExec(script));
                }

                if (App.Instance.Db.ExistsTable("WFL12_INSTANCES_STEPS"))
                {
                    var scriptInstancesSteps = GetChunkedDeleteScript(instanceToDelete, "WFL12_INSTANCES_STEPS", "UI_INSTANCE");
                    scriptInstancesSteps.ForEach(script => App.Instance.Db.QueryExec(script));
                }

                var scriptInstances = GetChunkedDeleteScript(instanceToDelete, "WFL11_INSTANCES", "UI_INSTANCE");
                scriptInstances.ForEach(script => App.Instance.Db.QueryExec(script));
            }
        }
        /// <summary>
        /// Keeps only the picture folders whose name equals the string form of a Guid returned by
        /// the resources query; every other folder in the pictures directory is deleted. Except
        /// compares names as exact strings, so only names in the form Guid.ToString produces are
        /// kept.
        /// </summary>
        public async override Task CleanResources()
        {
            string targetToCleanQuery = GetResourcesToCleanScript();

            var instancesString = App.Instance.Db.QueryGuidArray(targetToCleanQuery).Select((g) => g.ToString()).ToList();

            var itemsInPicturesFolder = await App.Instance.FileManager.ListFoldersAsync(App.Instance.FileManager.ValvaRexPicturesDirectoryName);
            var foldersToDelete = itemsInPicturesFolder.Except(instancesString);

            // Folders are deleted one after another, each awaited before the next starts.
            foreach (var folder in foldersToDelete)
            {
                await App.Instance.FileManager.DeleteFolderAsync(Path.Combine(App.Instance.FileManager.ValvaRexPicturesDirectoryPath, folder));
            }

            // The temp directory is deleted and then recreated, so it ends up existing and empty.
            // Reversing the two calls would leave no temp folder.
            await App.Instance.FileManager.DeleteFolderAsync(App.Instance.FileManager.ValvaRexTempDirectoryPath);
            await App.Instance.FileManager.CreateFolderAsync(App.Instance.FileManager.ValvaRexTempDirectoryName);
        }
        /// <summary>
        /// Uses the same id-to-condition flow as the other cascade cleaners, but with a single
        /// condition for FormatUserListCleaning.
        /// </summary>
        public override void CleanUserList()
        {
            string userListCondition = String.Empty;

            string idUserListToDelete = GetUserListToCleanScript();

            Guid[] idUserList = App.Instance.Db.QueryGuidArray(idUserListToDelete);

            if (idUserList.Length > 0)
            {
                var sb = new StringBuilder();
                idUserList.ToList().ForEach(id => { sb.Append(id.Q()); sb.Append(","); });
                sb.Remove(sb.Length - 1, 1);
                userListCondition = sb.ToString();
            }
            else
            {
                userListCondition = Guid.Empty.Q();
            }

            List<string> cleanScript = FormatUserListCleaning(UserListDeleteCascadeScripts(), userListCondition);

            cleanScript.ForEach(script => App.Instance.Db.QueryExec(script));
        }
    }
}
