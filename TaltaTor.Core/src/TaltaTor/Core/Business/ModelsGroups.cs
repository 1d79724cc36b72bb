using TaltaTor.Core.Data;
using System;
using ValvaRex.Enums.Model.Instance;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Maps the model group table; each row belongs to exactly one center through IdCenter.
    /// </summary>
    [BClass("ARC18_MODELS_GROUPS")]
    public class ModelsGroups : BObject
    {
        public ModelsGroups() { }

        /// <summary>
        /// Column name constants must match the BField names below, since LoadFromDb reads columns
        /// by these strings.
        /// </summary>
        public const string ColIdModelGroup = "ID_MODEL_GROUP"; 
        public const string ColIdCenter = "ID_CENTER"; 
        public const string ColDsModelGroupName = "DS_MODEL_GROUP_NAME"; 
        public const string ColDsModelGroupDescription = "DS_MODEL_GROUP_DESCRIPTION"; 
        public const string ColIdUsInsert = "ID_US_INSERT"; 
        public const string ColDtInsert = "DT_INSERT"; 
        public const string ColIdUsUpdate = "ID_US_UPDATE"; 
        public const string ColDtUpdate = "DT_UPDATE"; 
        public const string ColUiSync = "UI_SYNC"; 

        /// <summary>
        /// Same value as the BClass name; keep the two in step if the table is renamed.
        /// </summary>
        public const string TableName = "ARC18_MODELS_GROUPS";
        
        /// <summary>
        /// ID_MODEL_GROUP : Id chiave primaria gruppo
        /// </summary>
        
        [BField("ID_MODEL_GROUP")]
        public long IdModelGroup;
        /// <summary>
        /// ID_CENTER : Id chiave esterna sul centro a cui il gruppo è associato
        /// </summary>
        
        [BField("ID_CENTER")]
        public long IdCenter;
        /// <summary>
        /// DS_MODEL_GROUP_NAME : Nome del gruppo
        /// </summary>
        
        [BField("DS_MODEL_GROUP_NAME")]
        public string DsModelGroupName;
        /// <summary>
        /// DS_MODEL_GROUP_DESCRIPTION : Descrizione del gruppo
        /// </summary>
        
        [BField("DS_MODEL_GROUP_DESCRIPTION")]
        public string DsModelGroupDescription;
        /// <summary>
        /// ID_US_INSERT : Id chiave esterna su REF02_USERS riguardo l'utente che ha inserito il gruppo. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        /// <summary>
        /// DT_INSERT : Data di inserimento del gruppo. Compila automaticamente.
        /// </summary>
        
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        /// <summary>
        /// ID_US_UPDATE : Id chiave esterna su REF02_USERS riguardo l'utente che ha aggiornato per ultimo il gruppo. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        /// <summary>
        /// DT_UPDATE : Data di aggiornamento del gruppo. Compila automaticamente.
        /// </summary>
        
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>
        /// UI_SYNC : Guid di sincronizzazione
        /// </summary>
        
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>
        /// Fills every mapped field from the current reader row by column name, so the query
        /// feeding it must select all of these columns.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            // Read order has no effect because each value is looked up by name, not by position.
            IdModelGroup = GetBoValueLong(r, ColIdModelGroup);
            IdCenter = GetBoValueLong(r, ColIdCenter);
            DsModelGroupName = GetBoValueString(r, ColDsModelGroupName);
            DsModelGroupDescription = GetBoValueString(r, ColDsModelGroupDescription);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
