using TaltaTor.Core.Data;
using System;
using ValvaRex.Enums.Model.Instance;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Maps files attached to a model group; the group list query reads these rows as group icons.
    /// </summary>
    [BClass("ARC19_MODELS_GROUPS_FILES")]
    public class ModelsGroupFiles : BObject
    {
        public ModelsGroupFiles() { }

        /// <summary>
        /// Column constants shared with the reader below; a misspelt name breaks only that field's
        /// load.
        /// </summary>
        public const string ColIdModelGroupFile = "ID_MODEL_GROUP_FILE"; 
        public const string ColIdModelGroup = "ID_MODEL_GROUP"; 
        /// <summary>
        /// Holds the raw file bytes, read through the byte reader, unlike the model file table
        /// which reads the same column as text.
        /// </summary>
        public const string ColFileContent = "FILE_CONTENT"; 
        public const string ColTxFileName = "TX_FILE_NAME"; 
        /// <summary>
        /// Links to TYPE_FILES; the group query keeps a file only when its type code is
        /// LOGO_MAX512.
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
        public const string TableName = "ARC19_MODELS_GROUPS_FILES";
        
        /// <summary>
        /// ID_MODEL_GROUP_FILE : Id chiave primaria file associato al gruppo
        /// </summary>
        
        [BField("ID_MODEL_GROUP_FILE")]
        public long IdModelGroupFile;
        /// <summary>
        /// ID_MODEL_GROUP : Id chiave esterna sul gruppo a cui il file è associato
        /// </summary>
        
        [BField("ID_MODEL_GROUP")]
        public long IdModelGroup;
        /// <summary>
        /// FILE_CONTENT : Contenuto del file associato al repository
        /// </summary>
        
        [BField("FILE_CONTENT")]
        public byte[] FileContent;
        /// <summary>
        /// TX_FILE_NAME : Nome del file associato
        /// </summary>
        
        [BField("TX_FILE_NAME")]
        public string TxFileName;
        /// <summary>
        /// ID_FILE_TYPE : Id chiave esterna sul tipologia di file associata
        /// </summary>
        
        [BField("ID_FILE_TYPE")]
        public long IdFileType;
        /// <summary>
        /// TX_MIME_TYPE : MIME TYPE
        /// </summary>
        
        [BField("TX_MIME_TYPE")]
        public string TxMimeType;
        /// <summary>
        /// ID_US_INSERT : Id chiave esterna su REF02_USERS riguardo l'utente che ha inserito il file. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        /// <summary>
        /// DT_INSERT : Data di inserimento del file. Compila automaticamente.
        /// </summary>
        
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        /// <summary>
        /// ID_US_UPDATE : Id chiave esterna su REF02_USERS riguardo l'utente che ha aggiornato per ultimo il file. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        /// <summary>
        /// DT_UPDATE : Data di aggiornamento del file. Compila automaticamente.
        /// </summary>
        
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>
        /// UI_SYNC : Guid di sincronizzazione
        /// </summary>
        
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>
        /// Loads one file row including its content, so each loaded instance carries the whole file
        /// in memory.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            IdModelGroupFile = GetBoValueLong(r, ColIdModelGroupFile);
            IdModelGroup = GetBoValueLong(r, ColIdModelGroup);
            // Read as a byte array, so callers get binary content directly.
            FileContent = GetBoValueByte(r, ColFileContent);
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
