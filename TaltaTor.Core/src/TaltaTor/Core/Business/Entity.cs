using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;
using static TaltaTor.Core.Data.QueryFormatUtility;

namespace TaltaTor.Core.Business
{
    [BClass("ARC03_ENTITIES")]
    public class Entity : BObject
    {
        /// <summary>Column name for ID_ENTITY_TYPE in ARC03_ENTITIES table</summary>
        public const string ColIdEntityType = "ID_ENTITY_TYPE";
        /// <summary>Column name for IS_ENABLED in ARC03_ENTITIES table</summary>
        public const string ColIsEnabled = "IS_ENABLED";
        /// <summary>Column name for ID_MAIN_CENTER in ARC03_ENTITIES table</summary>
        public const string ColIdMainCenter = "ID_MAIN_CENTER";
        /// <summary>Column name for ID_US_INSERT in ARC03_ENTITIES table</summary>
        public const string ColIdUsInsert = "ID_US_INSERT";
        /// <summary>Column name for DT_INSERT in ARC03_ENTITIES table</summary>
        public const string ColDtInsert = "DT_INSERT";
        /// <summary>Column name for ID_US_UPDATE in ARC03_ENTITIES table</summary>
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        /// <summary>Column name for DT_UPDATE in ARC03_ENTITIES table</summary>
        public const string ColDtUpdate = "DT_UPDATE";
        /// <summary>Column name for UI_SYNC in ARC03_ENTITIES table</summary>
        public const string ColUiSync = "UI_SYNC";
        /// <summary>Name of ARC03_ENTITIES table</summary>
        public const string TableName = "ARC03_ENTITIES";

        /// <summary>Table column ID_ENTITY_TYPE</summary>
        [BField("ID_ENTITY_TYPE")]
        public int IdEntityType;
        /// <summary>Table column IS_ENABLED</summary>
        [BField("IS_ENABLED")]
        public bool IsEnabled;
        /// <summary>Table column ID_MAIN_CENTER</summary>
        [BField("ID_MAIN_CENTER")]
        public long IdMainCenter;
        /// <summary>Table column ID_US_INSERT</summary>
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        /// <summary>Table column DT_INSERT</summary>
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        /// <summary>Table column ID_US_UPDATE</summary>
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        /// <summary>Table column DT_UPDATE</summary>
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>Table column UI_SYNC</summary>
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>Read object values from a database record</summary>
        /// <param name="r">Database record</param>
        public override void LoadFromDb(IDataReader r)
        {
            IdEntityType = GetBoValueInteger(r, ColIdEntityType);
            IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
            IdMainCenter = GetBoValueLong(r, ColIdMainCenter);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        public static bool IsEntityInCategory(string filterCategory, Guid uiEntity, long idCenter)
        {
            string sql = " SELECT *" +
                         " FROM " +
                         " ARC03_ENTITIES ENT" +
                         " INNER JOIN ENTITIES_CURRENT_REVISION CURREV" +
                         " ON ENT.UI_SYNC = CURREV.UI_ENTITY" +
                         " INNER JOIN ARC04_ENTITIES_REVISIONS ENTREV" +
                         " ON CURREV.UI_ENTITY_REV = ENTREV.UI_SYNC" +
                         " WHERE " +
                         " ENT.UI_SYNC = " + Q(uiEntity) +
                         " AND ID_MAIN_CENTER = " + Q(idCenter);
            if (!string.IsNullOrEmpty(filterCategory))
            {
                sql += " AND (" + filterCategory + ") ";
            }

            List<Entity> entities = BObjectList.FromDb<Entity>(sql, null);
            if (entities == null || entities.Count == 0)
            {
                return false;
            }

            return true;
        }

    }
}
