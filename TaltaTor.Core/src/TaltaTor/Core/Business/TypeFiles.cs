using TaltaTor.Core.Data;
using System;
using ValvaRex.Enums.Model.Instance;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Lookup table of file kinds; other tables point here through ID_FILE_TYPE.
    /// </summary>
    [BClass("TYPE_FILES")]
    public class TypeFiles : BObject
    {
        public TypeFiles() { }

        /// <summary>
        /// Column names read by LoadFromDb; keep them in step with the BField names.
        /// </summary>
        public const string ColIdFileType = "ID_FILE_TYPE"; 
        /// <summary>
        /// The code value is what queries compare against, for example LOGO_MAX512 in the group
        /// list query.
        /// </summary>
        public const string ColCdFileTypeCode = "CD_FILE_TYPE_CODE"; 
        public const string ColDsFileTypeDescription = "DS_FILE_TYPE_DESCRIPTION"; 
        public const string ColIdUsInsert = "ID_US_INSERT"; 
        public const string ColDtInsert = "DT_INSERT"; 
        public const string ColIdUsUpdate = "ID_US_UPDATE"; 
        public const string ColDtUpdate = "DT_UPDATE"; 
        public const string ColUiSync = "UI_SYNC"; 

        /// <summary>
        /// Must stay equal to the BClass table name above.
        /// </summary>
        public const string TableName = "TYPE_FILES";
        
        /// <summary>
        /// ID_FILE_TYPE : Id chiave primaria metadato
        /// </summary>
        
        [BField("ID_FILE_TYPE")]
        public long IdFileType;
        /// <summary>
        /// CD_FILE_TYPE_CODE : Codice metadato
        /// </summary>
        
        [BField("CD_FILE_TYPE_CODE")]
        public string CdFileTypeCode;
        /// <summary>
        /// DS_FILE_TYPE_DESCRIPTION : Descrizione del metadato
        /// </summary>
        
        [BField("DS_FILE_TYPE_DESCRIPTION")]
        public string DsFileTypeDescription;
        /// <summary>
        /// ID_US_INSERT : Id chiave esterna su REF02_USERS riguardo l'utente che ha inserito il metadato. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_INSERT")]
        public long IdUsInsert;
        /// <summary>
        /// DT_INSERT : Data di inserimento del metadato. Compila automaticamente.
        /// </summary>
        
        [BField("DT_INSERT")]
        public DateTime DtInsert;
        /// <summary>
        /// ID_US_UPDATE : Id chiave esterna su REF02_USERS riguardo l'utente che ha aggiornato per ultimo il metadato. Compila automaticamente.
        /// </summary>
        
        [BField("ID_US_UPDATE")]
        public long IdUsUpdate;
        /// <summary>
        /// DT_UPDATE : Data di aggiornamento del metadato. Compila automaticamente.
        /// </summary>
        
        [BField("DT_UPDATE")]
        public DateTime DtUpdate;
        /// <summary>
        /// UI_SYNC : Guid di sincronizzazione
        /// </summary>
        
        [BField("UI_SYNC")]
        public Guid UiSync;

        /// <summary>
        /// Loads a file type row by column name.
        /// </summary>
        public override void LoadFromDb(System.Data.IDataReader r)
        {
            IdFileType = GetBoValueLong(r, ColIdFileType);
            // Kept as text because the group list query compares the code, not the id.
            CdFileTypeCode = GetBoValueString(r, ColCdFileTypeCode);
            DsFileTypeDescription = GetBoValueString(r, ColDsFileTypeDescription);
            IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            DtInsert = GetBoValueDatetime(r, ColDtInsert);
            IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            UiSync = GetBoValueGuid(r, ColUiSync);
        }
    }
}
