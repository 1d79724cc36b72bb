using TaltaTor.Core.Data;
using System;
using ValvaRex.Enums.Model.Instance;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Maps files attached to a single model, keyed by IdModel rather than by group.
    /// </summary>
    [BClass("WFL21_MODELS_FILES")]
    public class ModelsFiles : BObject
    {
        public ModelsFiles() { }

        /// <summary>
        /// Column names used by LoadFromDb; they must match the BField attributes.
        /// </summary>
        public const string ColIdModelFile = "ID_MODEL_FILE"; 
        public const string ColIdModel = "ID_MODEL"; 
        /// <summary>
        /// Same column name as in the group file table, but here it is mapped and read as a string.
        /// </summary>
        public const string ColFileContent = "FILE_CONTENT"; 
        public const string ColTxFileName = "TX_FILE_NAME"; 
        /// <summary>
        /// Refers to a TYPE_FILES row that gives the file's kind.
        /// </summary>
        public const string ColIdFileType = "ID_FILE_TYPE"; 
        public const string ColTxMimeType = "TX_MIME_TYPE"; 
        public const string ColIdUsInsert = "ID_US_INSERT"; 
        public const string ColDtInsert = "DT_INSERT"; 
        public const string ColIdUsUpdate = "ID_US_UPDATE"; 
        public const string ColDtUpdate = "DT_UPDATE"; 
        public const string ColUiSync = "UI_SYNC"; 

        /// <summary>
        /// Must stay equal to the BClass table name above.
        /// </summary>
        public const string TableName = "WFL21_MODELS_FILES";
        
        /// <summary>
        /// ID_MODEL_FILE : Chiave primaria
        /// </summary>
        
        [BField("ID_MODEL_FILE")]
        public long IdModelFile;
        /// <summary>
        /// ID_MODEL : Chiave esterna sul modello
        /// </summary>
        
        [BField("ID_MODEL")]
        public long IdModel;
        /// <summary>
        /// FILE_CONTENT : Contenuto del file associato
        /// </summary>
        
        [BField("FILE_CONTENT")]
        public string FileContent;
        /// <summary>
        /// TX_FILE_NAME : Nome del file 
        /// </summary>
        
        [BField("TX_FILE_NAME")]
        public string TxFileName;
        /// <summary>
        /// ID_FILE_TYPE : Chiave esterna su enum TYPE_FILES
        /// </summary>
        
        [BField("ID_FILE_TYPE")]
        public long IdFileType;
        /// <summary>
        /// TX_MIME_TYPE : MIME TYPE
        /// </summary>
        
        [BField("TX_MIME_TYPE")]
        public string TxMimeType;
        /// <summary>
        /// ID_US_INSERT : Id chiave esterna su REF02_USERS riguardo l'utente che ha inserito il modello. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        /// <summary>
        /// DT_INSERT : Data di inserimento del modello. Compila automaticamente.
        /// </summary>
        
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        /// <summary>
        /// ID_US_UPDATE : Id chiave esterna su REF02_USERS riguardo l'utente che ha aggiornato per ultimo il modello. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        /// <summary>
        /// DT_UPDATE : Data di aggiornamento del modello. Compila automaticamente.
        /// </summary>
        
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>
        /// UI_SYNC : Guid di sincronizzazione
        /// </summary>
        
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>
        /// Reads one model file row by column name; any column missing from the query must be
        /// handled by the getters.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            IdModelFile = GetBoValueLong(r, ColIdModelFile);
            IdModel = GetBoValueLong(r, ColIdModel);
            // Read with the string getter, matching the string field type above.
            FileContent = GetBoValueString(r, ColFileContent);
            TxFileName = GetBoValueString(r, ColTxFileName);
            IdFileType = GetBoValueLong(r, ColIdFileType);
            TxMimeType = GetBoValueString(r, ColTxMimeType);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
