using System;
using System.Data;
using TaltaTor.Core.Data;
using static TaltaTor.Core.Data.QueryFormatUtility;


namespace TaltaTor.Core.Business
{
    [BClass("ENTITIES_CURRENT_REVISION")]
    public class EntityCurrentRevision : BObject
    {
        /// <summary>Column name for UI_ENTITY in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColUiEntity = "UI_ENTITY";
        /// <summary>Column name for UI_ENTITY_REV in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColUiEntityRev = "UI_ENTITY_REV";
        /// <summary>Column name for ID_US_INSERT in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColIdUsInsert = "ID_US_INSERT";
        /// <summary>Column name for DT_INSERT in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColDtInsert = "DT_INSERT";
        /// <summary>Column name for ID_US_UPDATE in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        /// <summary>Column name for DT_UPDATE in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColDtUpdate = "DT_UPDATE";
        /// <summary>Column name for UI_SYNC in ENTITIES_CURRENT_REVISION table</summary>
        public const string ColUiSync = "UI_SYNC";
        /// <summary>Name of ENTITIES_CURRENT_REVISION table</summary>
        public const string TableName = "ENTITIES_CURRENT_REVISION";

        /// <summary>Table column UI_ENTITY</summary>
        [BField("UI_ENTITY")]
        public Guid UiEntity;
        /// <summary>Table column UI_ENTITY_REV</summary>
        [BField("UI_ENTITY_REV")]
        public Guid UiEntityRev;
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
            UiEntity = GetBoValueGuid(r, ColUiEntity);
            UiEntityRev = GetBoValueGuid(r, ColUiEntityRev);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }

        public static EntityCurrentRevision GetEntCurrRevFromUiEntity(Guid UiEntity)
        {
            string sql = " SELECT ENTCURREV.* FROM ENTITIES_CURRENT_REVISION ENTCURREV " + 
                         " WHERE ENTCURREV.UI_ENTITY = " + Q(UiEntity);

            return BObjectList.ObjectFromDb<EntityCurrentRevision>(sql);
        }

    }
}
