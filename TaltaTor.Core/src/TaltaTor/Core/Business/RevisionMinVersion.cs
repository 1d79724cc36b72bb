/*
 * Maps rows of WFL15_REVISION_MIN_VERSION, which pair a model revision with a store code and a
 * minimum version string, plus insert and update audit columns and a format formula. LoadFromDb
 * copies each column through the typed BObject helpers; no query method is defined here.
 */
using TaltaTor.Core.Data;
using System;

namespace TaltaTor.Core.Business
{
	[BClass(TableName)]
	public class RevisionMinVersion : BObject
	{
        public const string ColIdModelRev = "ID_MODEL_REV";
        public const string ColTxStore = "TX_STORE";
        public const string ColTxMinVersion = "TX_MIN_VERSION";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";
        public const string ColTxFormatFormula = "TX_FORMAT_FORMULA";

		public const string TableName = "WFL15_REVISION_MIN_VERSION";

		/// <summary>
		/// The field is spelled IdMovelRev but binds to the ID_MODEL_REV column, so code that
		/// matches fields by name must use this spelling.
		/// </summary>
		[BField(ColIdModelRev)]
		public long IdMovelRev; // FK --> WFL02_MODELS_REVISIONS

		[BField(ColTxStore)]
		public string TxStore;

		/// <summary>
		/// The minimum version is loaded as plain text. Nothing in this class parses it or compares
		/// it with another version.
		/// </summary>
		[BField(ColTxMinVersion)]
		public string TxMinVersion;

		/*se multiutente*/
		[BField(ColIdUsInsert)]
		public long IdUsInsert;

		/*se multiutente*/
		[BField(ColDtInsert)]
		public DateTime DtInsert;

		/*se multiutente*/
		[BField(ColIdUsUpdate)]
		public long IdUsUpdate;

		/*se multiutente*/
		[BField(ColDtUpdate)]
		public DateTime DtUpdate;

		/*se multiutente*/
		[BField(ColUiSync)]
		public Guid UiSync;

		/// <summary>
		/// TX_FORMAT_FORMULA also appears on ModelVariable with the same constant and string type.
		/// </summary>
		[BField(ColTxFormatFormula)]
		public string TxFormatFormula;

		/// <summary>
		/// Reads all nine mapped columns. The revision id goes into IdMovelRev through
		/// ColIdModelRev, so the constant and the field name differ on purpose only in spelling.
		/// </summary>
		public override void LoadFromDb(System.Data.IDataReader r)
		{
			this.IdMovelRev = GetBoValueLong(r, ColIdModelRev);
			this.TxStore = GetBoValueString(r, ColTxStore);
			this.TxMinVersion = GetBoValueString(r, ColTxMinVersion);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
			this.TxFormatFormula = GetBoValueString(r, ColTxFormatFormula);
		}
	}
}
