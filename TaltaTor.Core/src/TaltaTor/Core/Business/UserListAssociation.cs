using System;
using System.Data;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	/// <summary>
	/// Asociación usuario-lista de valores
	/// </summary>
	public class UserListAssociation : BObject
	{
		/// <summary>
		/// Id de sincronización de la lista de valores
		/// </summary>
		public const string ColUiList="UI_LIST";

		/// <summary>
		/// Id del usuario
		/// </summary>
		public const string ColIdUs="ID_US";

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
		public const string TableName="ARC10_USERS_LIST_ASSOCIATIONS";

		/// <summary>
		/// Id de sincronización de la lista de valores
		/// </summary>
		[BField("UI_LIST")]
		public Guid UiList;

		/// <summary>
		/// Id del usuario
		/// </summary>
		[BField("ID_US")]
		public long IdUs;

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
		/// Asociación usuario-lista de valores
		/// </summary>
		/// <param name="r">R.</param>
		public override void LoadFromDb (IDataReader r)
		{
			this.UiList = GetBoValueGuid(r, ColUiList);
			this.IdUs = GetBoValueLong(r, ColIdUs);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
		}
	}
}
