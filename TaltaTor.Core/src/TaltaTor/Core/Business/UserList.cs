using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Lista de valores
	/// </summary>
    [BClass("ARC07_USERS_LISTS")]
    public class UserList : BObject
	{
		/// <summary>
		/// Id del centro
		/// </summary>
		public const string ColIdCenter="ID_CENTER";

		/// <summary>
		/// Código
		/// </summary>
		public const string ColCdCode="CD_CODE";

		/// <summary>
		/// Descripción
		/// </summary>
		public const string ColDsDescription="DS_DESCRIPTION";

		/// <summary>
		/// Habilitado
		/// </summary>
		public const string ColIsEnabled="IS_ENABLED";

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
		public const string TableName="ARC07_USERS_LISTS";

		/// <summary>
		/// Id del centro
		/// </summary>
		[BField("ID_CENTER")]
		public long IdCenter;

		/// <summary>
		/// Código
		/// </summary>
		[BField("CD_CODE")]
		public string CdCode;

		/// <summary>
		/// Descripción
		/// </summary>
		[BField("DS_DESCRIPTION")]
		public string DsDescription;

		/// <summary>
		/// Habilitado
		/// </summary>
		[BField("IS_ENABLED")]
		public bool IsEnabled;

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
		/// Obtiene UserList por id_center y codigo
		/// </summary>
		/// <returns>UserList</returns>
		/// <param name="idCenter">Id center</param>
		/// <param name="code">Code</param>
		public static UserList GetUserList(long idCenter, string code)
		{
            string query = string.Empty;

            query = @" SELECT * FROM ARC07_USERS_LISTS WHERE ID_CENTER = " + QueryFormatUtility.Q(idCenter) + " AND CD_CODE = " + QueryFormatUtility.Q(code);

            return BObjectList.ObjectFromDb<UserList>(query);
		}

        /// <summary>
        /// Obtiene UserList por ui de la lista
        /// </summary>
        /// <returns>UserList</returns>
        /// <param name="uiList">Ui list</param>
        public static UserList GetUserList(Guid uiList)
        {
            string query = string.Empty;

            query = @" SELECT * FROM ARC07_USERS_LISTS WHERE UI_SYNC = " + QueryFormatUtility.Q(uiList);

            return BObjectList.ObjectFromDb<UserList>(query);
        }

		/// <summary>
		/// Lista de valores
		/// </summary>
		/// <param name="r">R.</param>
		public override void LoadFromDb (IDataReader r)
		{
			this.IdCenter = GetBoValueInteger(r, ColIdCenter);
			this.CdCode = GetBoValueString(r, ColCdCode);
			this.DsDescription = GetBoValueString(r, ColDsDescription);
			this.IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
		}
	}
}
