/*
 * Persists BObject instances through an IDb connection and runs each blocking database call on the
 * thread pool with Task.Run, so callers can await it. On the first call for a table, it builds
 * per-table reflection data (public instance fields that carry BFieldAttribute) and reuses it to
 * build WHERE filters from the fields flagged as keys. Before an update or delete, it reloads
 * UI_SYNC from the stored row into the object, plus DT_INSERT and ID_US_INSERT for updates, then
 * calls the object's own UpdateDb or DeleteFromDb. MergeDeleteWorkflowStructure removes a workflow
 * instance's database rows that are missing from the in-memory lists and inserts a SyncDeleted
 * record before each removal.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using System.Reflection;

namespace ValvaRex.Device.Workflow.Save
{
    internal class BObjectDbManager
    {
        private readonly IDb _Db;

        /// <summary>
        /// Keyed by DbTableName. Each value maps a public instance field to its BFieldAttribute,
        /// and fields without the attribute are left out. Entries are added once and never
        /// refreshed or removed.
        /// </summary>
        private readonly Dictionary<string, Dictionary<FieldInfo, BFieldAttribute>> _TableFieldsAttributesCache;

        public BObjectDbManager(IDb db)
        {
            _Db = db;
            _TableFieldsAttributesCache = new Dictionary<string, Dictionary<FieldInfo, BFieldAttribute>>();
        }

        /// <summary>
        /// Dictionary.Add throws if the table name is already present, which is why every caller
        /// checks ContainsKey first. Two object types with the same DbTableName share whichever
        /// type's fields were cached first.
        /// </summary>
        private void CacheAttributes(BObject bObject)
        {
            _TableFieldsAttributesCache
                .Add(
                    bObject.DbTableName,
                    bObject
                        .GetType()
                        .GetFields(BindingFlags.Public | BindingFlags.Instance)
                        .Select(f => new { FieldName = f, FieldAttribute = f.GetCustomAttribute<BFieldAttribute>() })
                        .Where(a => a.FieldAttribute != null)
                        .ToDictionary(a => a.FieldName, a => a.FieldAttribute));
        }

        /// <summary>
        /// Returns true when COUNT(*) over the rows matching every key field is non-zero, so a
        /// count of two or more also reports existence.
        /// </summary>
        public async Task<bool> ExistsByKeyAsync(BObject bObject)
        {
            var tableName = bObject.DbTableName;
            if (!_TableFieldsAttributesCache.ContainsKey(tableName))
            {
                CacheAttributes(bObject);
            }
            // "WHERE 1 = 1" lets each key condition be appended the same way, with a leading AND.
            // If the table has no key fields, the query counts the whole table.
            var sql = $" SELECT COUNT(*) FROM {tableName} WHERE 1 = 1 ";
            var keyFields = _TableFieldsAttributesCache[tableName].Where(d => d.Value.IsKey).ToList();
            foreach (var keyField in keyFields)
            {
                // Each key adds one AND clause, in the cache's field order. The value is read from
                // the object by reflection and formatted by Q before being placed into the SQL
                // text. For example, two key fields give two AND clauses.
                sql += $" AND {keyField.Value.DbFieldName} = {QueryFormatUtility.Q(keyField.Key.GetValue(bObject))}";
            }
            var result = await Task.Run(() => _Db.QueryValue(sql, 0));
            return result != 0;
        }

        public async Task InsertAsync(BObject bObject)
        {
            await Task.Run(() => bObject.InsertIntoDb());
        }

        /// <summary>
        /// Fills the object's UI_SYNC, DT_INSERT and ID_US_INSERT fields from the matching stored
        /// row, so those values are on the object when UpdateDb runs. Each value is fetched by its
        /// own query, one after another.
        /// </summary>
        public async Task UpdateAsync(BObject bObject)
        {
            var tableName = bObject.DbTableName;
            if (!_TableFieldsAttributesCache.ContainsKey(tableName))
            {
                CacheAttributes(bObject);
            }
            // Starts empty so that the key conditions, each with a leading AND, can follow "WHERE
            // 1 = 1" in every query below.
            var sqlFilter = string.Empty;
            var keyFields = _TableFieldsAttributesCache[tableName].Where(d => d.Value.IsKey).ToList();
            foreach (var keyField in keyFields)
            {
                sqlFilter += $" AND {keyField.Value.DbFieldName} = {QueryFormatUtility.Q(keyField.Key.GetValue(bObject))}";
            }

            //UI_SYNC
            var sqlUiSync = $" SELECT UI_SYNC FROM {tableName} WHERE 1 = 1 " + sqlFilter;
            var uiSync = await Task.Run(() => _Db.QueryValue(sqlUiSync, Guid.Empty));
            // A result equal to Guid.Empty stops the update with an exception before any field is
            // set or anything is written.
            if (uiSync == Guid.Empty)
            {
                throw new Exception();
            }
            else
            {
                // Matches the column name without regard to case by upper-casing it. The object
                // type must have a field mapped to UI_SYNC for SetValue to have a target.
                var uiSyncField = _TableFieldsAttributesCache[tableName].FirstOrDefault(f => f.Value.DbFieldName.ToUpper() == "UI_SYNC").Key;
                uiSyncField.SetValue(bObject, uiSync);
            }

            //DT_INSERT
            var sqlDtInsert = $" SELECT DT_INSERT FROM {tableName} WHERE 1 = 1 " + sqlFilter;
            var dtInsert = await Task.Run(() => _Db.QueryValue(sqlDtInsert, DateTime.MinValue));
            if (dtInsert == DateTime.MinValue)
            {
                throw new Exception();
            }
            else
            {
                // The stored value is taken as UTC and converted to local time before it is put on
                // the object.
                dtInsert = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(dtInsert, DateTimeKind.Utc), TimeZoneInfo.Local);
                var dtInsertField = _TableFieldsAttributesCache[tableName].FirstOrDefault(f => f.Value.DbFieldName.ToUpper() == "DT_INSERT").Key;
                dtInsertField.SetValue(bObject, dtInsert);
            }

            //ID_US_INSERT
            var sqlIdUsInsert = $" SELECT ID_US_INSERT FROM {tableName} WHERE 1 = 1 " + sqlFilter;
            // long.MinValue is the marker compared against here, following the same
            // throw-or-assign pattern as the two values above.
            var idUsInsert = await Task.Run(() => _Db.QueryValue(sqlIdUsInsert, long.MinValue));
            if (idUsInsert == long.MinValue)
            {
                throw new Exception();
            }
            else
            {
                var field = _TableFieldsAttributesCache[tableName].FirstOrDefault(f => f.Value.DbFieldName.ToUpper() == "ID_US_INSERT").Key;
                field.SetValue(bObject, idUsInsert);
            }

            // The single write happens only after all three reads have succeeded.
            await Task.Run(() => bObject.UpdateDb("IdUsStep"));
        }

        /// <summary>
        /// Reloads UI_SYNC from the row matching the key fields into the object, then deletes it. A
        /// Guid.Empty result throws before DeleteFromDb is reached.
        /// </summary>
        public async Task DeleteAsync(BObject bObject)
        {
            var tableName = bObject.DbTableName;
            if (!_TableFieldsAttributesCache.ContainsKey(tableName))
            {
                CacheAttributes(bObject);
            }
            var sqlFilter = string.Empty;
            var keyFields = _TableFieldsAttributesCache[tableName].Where(d => d.Value.IsKey).ToList();
            foreach (var keyField in keyFields)
            {
                sqlFilter += $" AND {keyField.Value.DbFieldName} = {QueryFormatUtility.Q(keyField.Key.GetValue(bObject))}";
            }

            //UI_SYNC
            var sqlUiSync = $" SELECT UI_SYNC FROM {tableName} WHERE 1 = 1 " + sqlFilter;
            var uiSync = await Task.Run(() => _Db.QueryValue(sqlUiSync, Guid.Empty));
            if (uiSync == Guid.Empty)
            {
                throw new Exception();
            }
            else
            {
                var uiSyncField = _TableFieldsAttributesCache[tableName].FirstOrDefault(f => f.Value.DbFieldName.ToUpper() == "UI_SYNC").Key;
                uiSyncField.SetValue(bObject, uiSync);
            }

            await Task.Run(() => bObject.DeleteFromDb());
        }

        /// <summary>
        /// Processes three tables in order: steps, variables, then user-list changes. The in-memory
        /// lists are only compared against; they are never written.
        /// </summary>
        public async Task MergeDeleteWorkflowStructure(Guid uiInstance, long idUser, long idCenter, IList<InstanceStep> instanceSteps, IList<InstanceVariable> instanceVariables)
        {
            //InstanceStep
            var instanceStepsSql = $" SELECT * FROM WFL12_INSTANCES_STEPS WHERE UI_INSTANCE = {QueryFormatUtility.Q(uiInstance)}";
            var dbInstanceSteps = await Task.Run(() => BObjectList.FromDb<InstanceStep>(instanceStepsSql));
            // Left anti-join: GroupJoin with DefaultIfEmpty leaves MemoryStep null for a database
            // step that has no in-memory step with the same UiInstance and IdStep. For example,
            // database steps 1, 2 and 3 against memory steps 1 and 3 leave only step 2 to delete.
            var deleteInstancesSteps = dbInstanceSteps
                .GroupJoin(
                    instanceSteps,
                    s => new { s.UiInstance, s.IdStep },
                    s => new { s.UiInstance, s.IdStep },
                    (s1, s2) => new { DbStep = s1, MemorySteps = s2 })
                .SelectMany(x => x.MemorySteps.DefaultIfEmpty(), (x, y) => new { x.DbStep, MemoryStep = y })
                .Where(x => x.MemoryStep == null)
                .Select(x => x.DbStep)
                .ToList();

            foreach (var deleteInstancesStep in deleteInstancesSteps)
            {
                // Removes the row by its UI_SYNC value rather than by its key columns.
                var deleteStepSql = $" DELETE FROM WFL12_INSTANCES_STEPS WHERE UI_SYNC = {QueryFormatUtility.Q(deleteInstancesStep.UiSync)}";
                // Tombstone record naming the table and the removed UI_SYNC. idUser is narrowed to
                // int, and DtDelete uses local time.
                var stepSyncDeleted = new SyncDeleted()
                {
                    CdTableName = "WFL12_INSTANCES_STEPS",
                    IdCenter = idCenter,
                    IdUsDelete = Convert.ToInt32(idUser),
                    DtDelete = DateTime.Now,
                    UiSync = deleteInstancesStep.UiSync
                };
                // For each row, the SyncDeleted record is inserted before its DELETE runs.
                await Task.Run(() => stepSyncDeleted.InsertIntoDb());
                await Task.Run(() => _Db.QueryExec(deleteStepSql));
            }

            //InstanceVariable
            var instanceVariablesSql = $" SELECT * FROM WFL14_INSTANCES_VARIABLES WHERE UI_INSTANCE = {QueryFormatUtility.Q(uiInstance)}";
            var dbInstanceVariables = await Task.Run(() => BObjectList.FromDb<InstanceVariable>(instanceVariablesSql));
            // The match key adds PrIndex. For example, variable 7 stored with indexes 0 and 1, but
            // held in memory only at index 0, loses only its index 1 row.
            var deleteInstancesVariables = dbInstanceVariables
                .GroupJoin(
                    instanceVariables,
                    v => new { v.UiInstance, v.IdVariable, v.PrIndex },
                    v => new { v.UiInstance, v.IdVariable, v.PrIndex },
                    (v1, v2) => new { DbVariable = v1, MemoryVariables = v2 })
                .SelectMany(x => x.MemoryVariables.DefaultIfEmpty(), (x, y) => new { x.DbVariable, MemoryVariable = y })
                .Where(x => x.MemoryVariable == null)
                .Select(x => x.DbVariable)
                .ToList();

            foreach (var deleteInstancesVariable in deleteInstancesVariables)
            {
                var deleteVariableSql = $" DELETE FROM WFL14_INSTANCES_VARIABLES WHERE UI_SYNC = {QueryFormatUtility.Q(deleteInstancesVariable.UiSync)}";
                var variableSyncDeleted = new SyncDeleted()
                {
                    CdTableName = "WFL14_INSTANCES_VARIABLES",
                    IdCenter = idCenter,
                    IdUsDelete = Convert.ToInt32(idUser),
                    DtDelete = DateTime.Now,
                    UiSync = deleteInstancesVariable.UiSync
                };
                await Task.Run(() => variableSyncDeleted.InsertIntoDb());
                await Task.Run(() => _Db.QueryExec(deleteVariableSql));
            }

            //InstanceUserListChange
            var instanceUsersListsChangesSql = $" SELECT UI_SYNC FROM WFL19_INSTANCES_USERS_LISTS_CHANGES WHERE UI_INSTANCE = {QueryFormatUtility.Q(uiInstance)}";
            // Only the UI_SYNC ids are read, and nothing is compared with memory, so every
            // user-list change of the instance is removed.
            var deleteInstancesUsersListsChanges = await Task.Run(() => _Db.QueryGuidArray(instanceUsersListsChangesSql).ToList());

            // All ids go into one IN list, so a single DELETE statement covers every row.
            var instanceUsersListsChangesDeleteSql = $" DELETE FROM WFL19_INSTANCES_USERS_LISTS_CHANGES WHERE UI_SYNC IN ({string.Join(",", deleteInstancesUsersListsChanges.Select(ui => QueryFormatUtility.Q(ui)))})";
            // One SyncDeleted record is built and inserted per id, one at a time, before the
            // single DELETE below.
            foreach (var syncDeleted in deleteInstancesUsersListsChanges.Select(ui => new SyncDeleted()
            {
                CdTableName = "WFL19_INSTANCES_USERS_LISTS_CHANGES",
                UiSync = ui,
                DtDelete = DateTime.Now,
                IdCenter = idCenter,
                IdUsDelete = Convert.ToInt32(idUser),
            }))
            {
                await Task.Run(() => syncDeleted.InsertIntoDb());
            }
            await Task.Run(() => _Db.QueryExec(instanceUsersListsChangesDeleteSql));
        }
    }
}
