using TaltaTor.Core.Data;
using System;
using ValvaRex.Enums.Model.Instance;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Link table between groups and models; one row per group and model pair, with no key column
    /// of its own.
    /// </summary>
    [BClass("MODELS_GROUPS_MODELS")]
    public class ModelsGroupModels : BObject
    {
        public ModelsGroupModels() { }

        /// <summary>
        /// Column names used by LoadFromDb; they must match the BField names.
        /// </summary>
        public const string ColIdModelGroup = "ID_MODEL_GROUP"; 
        public const string ColIdModel = "ID_MODEL"; 
        public const string ColIdUsInsert = "ID_US_INSERT"; 
        public const string ColDtInsert = "DT_INSERT"; 
        public const string ColIdUsUpdate = "ID_US_UPDATE"; 
        public const string ColDtUpdate = "DT_UPDATE"; 
        public const string ColUiSync = "UI_SYNC"; 

        /// <summary>
        /// Must stay equal to the BClass table name above.
        /// </summary>
        public const string TableName = "MODELS_GROUPS_MODELS";
        
        /// <summary>
        /// ID_MODEL_GROUP : Id chiave esterna primaria gruppo del modello
        /// </summary>
        
        [BField("ID_MODEL_GROUP")]
        public long IdModelGroup;
        /// <summary>
        /// ID_MODEL : Id chiave esterna primaria modello
        /// </summary>
        
        [BField("ID_MODEL")]
        public long IdModel;
        /// <summary>
        /// ID_US_INSERT : Id chiave esterna su REF02_USERS riguardo l'utente che ha inserito l'associazione gruppo-modello. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        /// <summary>
        /// DT_INSERT : Data di inserimento della associazione gruppo-modello. Compila automaticamente.
        /// </summary>
        
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        /// <summary>
        /// ID_US_UPDATE : Id chiave esterna su REF02_USERS riguardo l'utente che ha aggiornato per ultimo l'associazione gruppo-modello. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        /// <summary>
        /// DT_UPDATE : Data di aggiornamento della associazione gruppo-modello. Compila automaticamente.
        /// </summary>
        
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>
        /// UI_SYNC : Guid di sincronizzazione
        /// </summary>
        
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>
        /// Loads one link row; both ids are needed to identify it.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            // Together with IdModel this is the only identity the row has.
            IdModelGroup = GetBoValueLong(r, ColIdModelGroup);
            IdModel = GetBoValueLong(r, ColIdModel);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
