using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Campos de la lista de valores
	/// </summary>
    public class UserListFieldInfo : BObject
	{
		/// <summary>
		/// Id de sincronización de la lista de valores
		/// </summary>
		[BField("UI_LIST")]
		public Guid UiList;

		/// <summary>
		/// Campo de la tabla
		/// </summary>
		[BField("CD_FIELD_TABLE")]
		public string CdFieldTable;

		/// <summary>
		/// Campo de usuario
		/// </summary>
		[BField("CD_FIELD_USER")]
		public string CdFieldUser;

		/// <summary>
		/// Id del tipo del campo
		/// </summary>
		[BField("ID_FIELD_TYPE")]
		public int IdFieldType;


		/// <summary>
		/// Indice del campo
		/// </summary>
		[BField("PR_INDEX")]
		public int PrIndex;

		/// <summary>
		/// Texto descriptivo de las restricciones del campo
		/// </summary>
		[BField("TX_CONSTRAINTS")]
		public string TxConstraints;


		/// <summary>
		/// Id del usuario que inserto el registro
		/// </summary>
		[BField("ID_US_INSERT")]
		public long IdUsInsert;

		/// <summary>
		/// Fecha en que se inserto el registro
		/// </summary>
		[BField("DT_INSERT")]
		public DateTime DtInsert;

		/// <summary>
		/// Id del usuario que actualizo el registro
		/// </summary>
		[BField("ID_US_UPDATE")]
		public long IdUsUpdate;

		/// <summary>
		/// Fecha en que se actualizo el registro
		/// </summary>
		[BField("DT_UPDATE")]
		public DateTime DtUpdate;

		/// <summary>
		/// Id de sincronización
		/// </summary>
		[BField("UI_SYNC")]
		public Guid UiSync;

        /// <summary>
        /// Código de la lista de valores
        /// </summary>
        [BField("CD_CODE")]
        public string CdList;

        /// <summary>
        /// Descripción de la lista de valores
        /// </summary>
        [BField("DS_DESCRIPTION")]
        public string DsList;

        /// <summary>
        /// Descripción del tipo de campo
        /// </summary>
        [BField("DS_FIELD_TYPE")]
        public string DsFieldType;

        /// <summary>
        /// Obtiene la información de un campo de la lista de valores
        /// </summary>
        /// <returns>Información del campo</returns>
        /// <param name="idCenter">Id center.</param>
        /// <param name="userListCode">User list code.</param>
        /// <param name="CdField">Cd field.</param>
        public static UserListFieldInfo GetUserListFieldInfo(long idCenter, string userListCode, string CdField)
        {
            string query = @" SELECT 
                                ARC08.UI_LIST, 
                                ARC08.CD_FIELD_TABLE,	
                        		ARC08.CD_FIELD_USER	,
                        		ARC08.ID_FIELD_TYPE	,
                        		ARC08.PR_INDEX	,
                        		ARC08.TX_CONSTRAINTS	,
                        		ARC08.ID_US_INSERT	,
                        		ARC08.DT_INSERT	,
                        		ARC08.ID_US_UPDATE	,
                        		ARC08.DT_UPDATE	,
                        		ARC08.UI_SYNC	,
                                ARC07.CD_CODE,
                                ARC07.DS_DESCRIPTION	,
                                TYPE_FIELDS_UL.DS_FIELD_TYPE
                             FROM 
                                ARC07_USERS_LISTS ARC07 
                                INNER JOIN ARC08_USERS_LIST_FIELDS ARC08 ON ARC07.UI_SYNC = ARC08.UI_LIST
                                INNER JOIN TYPE_FIELDS_USERS_LISTS TYPE_FIELDS_UL 
                                    ON TYPE_FIELDS_UL.ID_FIELD_TYPE = ARC08.ID_FIELD_TYPE
                             WHERE 
                                ARC07.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + @"
                                AND ARC07.CD_CODE = " + QueryFormatUtility.Q(userListCode) + @"
                                AND ARC08.CD_FIELD_TABLE = " + QueryFormatUtility.Q(CdField);

            return BObjectList.ObjectFromDb<UserListFieldInfo>(query);


        }

        /// <summary>
        /// Campos de la lista de valores
        /// </summary>
        /// <param name="r">R.</param>
        public override void LoadFromDb (IDataReader r)
		{
			this.UiList = GetBoValueGuid(r, "UI_LIST");
			this.CdFieldTable = GetBoValueString(r, "CD_FIELD_TABLE");
			this.CdFieldUser = GetBoValueString(r, "CD_FIELD_USER");
			this.IdFieldType = GetBoValueInteger(r, "ID_FIELD_TYPE");
			this.PrIndex = GetBoValueInteger(r, "PR_INDEX");
			this.TxConstraints = GetBoValueString(r, "TX_CONSTRAINTS");
			this.IdUsInsert = GetBoValueLong(r, "ID_US_INSERT");
			this.DtInsert = GetBoValueDatetime(r, "DT_INSERT");
			this.IdUsUpdate = GetBoValueLong(r, "ID_US_UPDATE");
			this.DtUpdate = GetBoValueDatetime(r, "DT_UPDATE");
			this.UiSync = GetBoValueGuid(r, "UI_SYNC");
            this.CdList = GetBoValueString(r, "CD_CODE");
            this.DsList = GetBoValueString(r, "DS_DESCRIPTION");
            this.DsFieldType = GetBoValueString(r, "DS_FIELD_TYPE");
        }

	}
}
