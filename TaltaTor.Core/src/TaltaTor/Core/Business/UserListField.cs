using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Campos de la lista de valores
	/// </summary>
    [BClass("ARC08_USERS_LIST_FIELDS")]
    public class UserListField : BObject
	{
		/// <summary>
		/// Id de sincronización de la lista de valores
		/// </summary>
		public const string ColUiList="UI_LIST";

		/// <summary>
		/// Campo de la tabla
		/// </summary>
		public const string ColCdFieldTable="CD_FIELD_TABLE";

		/// <summary>
		/// Campo de usuario
		/// </summary>
		public const string ColCdFieldUser="CD_FIELD_USER";

		/// <summary>
		/// Id del tipo del campo
		/// </summary>
		public const string ColIdFieldType="ID_FIELD_TYPE";


		/// <summary>
		/// Indice del campo
		/// </summary>
		public const string ColPrIndex="PR_INDEX";

		/// <summary>
		/// Texto descriptivo de las restricciones del campo
		/// </summary>
		public const string ColTxConstraints="TX_CONSTRAINTS";


		/// <summary>
		/// Id del usuario que inserto el registro
		/// </summary>
		public const string ColIdUsInsert="ID_US_INSERT";

		/// <summary>
		/// Fecha en que se inserto el registro
		/// </summary>
		public const string ColDtInsert="DT_INSERT";

		/// <summary>
		/// Id del usuario que actualizo el registro
		/// </summary>
		public const string ColIdUsUpdate="ID_US_UPDATE";

		/// <summary>
		/// Fecha en que se actualizo el registro
		/// </summary>
		public const string ColDtUpdate="DT_UPDATE";

		/// <summary>
		/// Id de sincronización
		/// </summary>
		public const string ColUiSync="UI_SYNC";

		/// <summary>
		/// Nombre de la tabla
		/// </summary>
		public const string TableName="ARC08_USERS_LIST_FIELDS";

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
        /// Lista de UserListField por idcenter y codigo de la lista
        /// </summary>
        /// <returns>Lista de UserListField</returns>
        /// <param name="userListCode">Código de la lista de usuario</param>
        /// <param name="idCenter">Id del centro</param>
        public static List<UserListField> GetUserListFields(string userListCode, long idCenter)
        {
            string query = " SELECT ARC08.* FROM ARC07_USERS_LISTS ARC07 INNER JOIN ARC08_USERS_LIST_FIELDS ARC08 ON ARC07.UI_SYNC = ARC08.UI_LIST WHERE ARC07.ID_CENTER = " + QueryFormatUtility.Q(idCenter) + " AND ARC07.CD_CODE = " + QueryFormatUtility.Q(userListCode);

            return BObjectList.FromDb<UserListField>(query, null);
        }

        /// <summary>
        /// Lista de UserListField por ui de la lista
        /// </summary>
        /// <returns>Lista de UserListField</returns>
        /// <param name="uiList">Ui list</param>
        public static List<UserListField> GetUserListFields(Guid uiList)
        {
            string query = " SELECT ARC08.* FROM ARC08_USERS_LIST_FIELDS ARC08 WHERE ARC08.UI_LIST = " + QueryFormatUtility.Q(uiList);

            return BObjectList.FromDb<UserListField>(query, null);
        }

		/// <summary>
		/// Campos de la lista de valores
		/// </summary>
		/// <param name="r">R.</param>
		public override void LoadFromDb (IDataReader r)
		{
			this.UiList = GetBoValueGuid(r, ColUiList);
			this.CdFieldTable = GetBoValueString(r, ColCdFieldTable);
			this.CdFieldUser = GetBoValueString(r, ColCdFieldUser);
			this.IdFieldType = GetBoValueInteger(r, ColIdFieldType);
			this.PrIndex = GetBoValueInteger(r, ColPrIndex);
			this.TxConstraints = GetBoValueString(r, ColTxConstraints);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
		}
	}
}
