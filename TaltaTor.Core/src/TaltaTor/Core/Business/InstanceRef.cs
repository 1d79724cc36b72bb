/*
 * Maps one row of WFL13_INSTANCES_REFS, a named reference value of a workflow instance, which has
 * one typed column per kind of value. CdValueType tells which column is in use, and the Value
 * property reads or writes that column, so CdValueType must be set before Value is touched.
 * GetInstanceRef loads every reference row of an instance through LoadFromDb.
 */
using System;
using System.Collections.Generic;
using TaltaTor.Core.Data;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Base;

namespace TaltaTor.Core.Business
{
	[BClass("WFL13_INSTANCES_REFS")]
	public class InstanceRef : BObject
	{
		[BField("UI_INSTANCE", true)]
		public Guid UiInstance;
		[BField("CD_NAME", true)]
		public string CdName;
		[BField("CD_VALUE_TYPE", true)]
		public string CdValueType;

		/// <summary>
		/// Only the column matching CdValueType is read or written by Value; the others keep
		/// whatever was loaded.
		/// </summary>
		[BField("TX_VALUE")]
		public string TxValue;
		[BField("FL_VALUE")]
		public double FlValue;
		[BField("DT_VALUE")]
		public DateTime DtValue;
		[BField("NR_VALUE")]
		public int NrValue;
		[BField("UI_VALUE")]
		public Guid UiValue;
		[BField("IM_VALUE")]
		public byte[] ImValue;
		[BField("BIT_VALUE")]
		public bool BitValue;

		[BField("ID_US_INSERT")]
		public long IdUsInsert;
		[BField("DT_INSERT")]
		public DateTime DtInsert;
		[BField("ID_US_UPDATE")]
		public long IdUsUpdate;
		[BField("DT_UPDATE")]
		public DateTime DtUpdate;

		[BField("UI_SYNC")]
		public Guid UiSync;

		/// <summary>
		/// Column names used by LoadFromDb; they match the BField names above.
		/// </summary>
		public const String ColUiInstance = "UI_INSTANCE";
		public const String ColCdName = "CD_NAME";
		public const String ColCdValueType = "CD_VALUE_TYPE";
		public const String ColTxValue = "TX_VALUE";
		public const String ColFlValue = "FL_VALUE";
		public const String ColDtValue = "DT_VALUE";
		public const String ColNrValue = "NR_VALUE";
		public const String ColUiValue = "UI_VALUE";
		public const String ColImValue = "IM_VALUE";
		public const String ColBitValue = "BIT_VALUE";
		
		
		public const String ColIdUsInsert = "ID_US_INSERT";
		public const String ColDtInsert = "DT_INSERT";
		public const String ColIdUsUpdate = "ID_US_UPDATE";
		public const String ColDtUpdate = "DT_UPDATE";
		public const String ColUiSync = "UI_SYNC";

		public const String TableName = "WFL13_INSTANCES_REFS";

		public override void LoadFromDb(System.Data.IDataReader r)
		{
			UiInstance = GetBoValueGuid(r, ColUiInstance);
			CdName = GetBoValueString(r, ColCdName);
			CdValueType = GetBoValueString(r, ColCdValueType);
			TxValue = GetBoValueString(r, ColTxValue);
			FlValue = GetBoValueDouble(r, ColFlValue);
			DtValue = GetBoValueDatetime(r, ColDtValue);
			NrValue = GetBoValueInteger(r, ColNrValue);
			UiValue = GetBoValueGuid(r, ColUiValue);
			ImValue = GetBoValueByte(r, ColImValue);
			BitValue = GetBoValueBoolean(r, ColBitValue);

			IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			UiSync = GetBoValueGuid(r, ColUiSync);
		}

		/// <summary>
		/// Returns the column chosen by CdValueType, boxing value types, e.g. 'NR' returns NrValue
		/// as a boxed int. An empty or unknown code throws GenericException, with separate codes
		/// for reads and writes.
		/// </summary>
		public object Value
		{
			get
			{
				if (string.IsNullOrEmpty(CdValueType))
					throw new GenericException(App.Instance.Lang.GetTranslation("Unable to get rev {0}-{1} value before setting the value type", UiInstance, CdName), "$000 000 000 308");
				switch(CdValueType) {
					case "TX": return TxValue; 
					case "FL": return FlValue; 
					case "DT": return DtValue; 
					case "NR": return NrValue; 
					case "UI": return UiValue; 
					case "IM": return ImValue; 
					case "BIT": return BitValue; 
					default : throw new GenericException(App.Instance.Lang.GetTranslation("Invalid CdValType '{0}' fro ref type {1}", CdValueType, CdName), "$000 000 000 309");
				}
			}
			// Converts with the Convert methods, so '5' assigned to an 'NR' ref stores 5, and a
			// value that cannot be converted throws from Convert. 'UI' maps null to Guid.Empty and
			// otherwise needs an actual Guid, while 'IM' needs a byte[] or null.
			set {
				if (string.IsNullOrEmpty(CdValueType))
					throw new GenericException(App.Instance.Lang.GetTranslation("Unable to set ref {0}-{1} value before setting the value type", UiInstance, CdName), "$000 000 000 310");
				switch(CdValueType) {
					case "TX": TxValue = Convert.ToString(value); break;
					case "FL": FlValue = Convert.ToDouble(value); break;
					case "DT": DtValue = Convert.ToDateTime(value); break;
					case "NR": NrValue = Convert.ToInt32(value); break;
					case "UI": UiValue = (value==null ? Guid.Empty : (Guid)value); break;
					case "IM": ImValue = (byte[])value; break;
					case "BIT": BitValue = Convert.ToBoolean(value); break;
					default : throw new GenericException(App.Instance.Lang.GetTranslation("Invalid CdValType '{0}' for ref type {1}", CdValueType, CdName), "$000 000 000 311");
				}
			}
		}

		public string _ChangeStatus = "";

		/// <summary>
		/// Returns every reference row of one instance; the query has no ORDER BY, so row order is
		/// whatever the database returns.
		/// </summary>
		public static List<InstanceRef> GetInstanceRef(Guid UIInstance)
		{
			string query = @"SELECT INST_REF.* FROM WFL13_INSTANCES_REFS INST_REF  WHERE INST_REF.UI_INSTANCE = " + QueryFormatUtility.Q(UIInstance);
			return BObjectList.FromDb<InstanceRef>(query);
		}

	}
}
