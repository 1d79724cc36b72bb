/*
 * Maps rows of the TYPE_PAYMENT_PROFILE table onto TypePaymentProfile objects and offers static
 * queries that fetch one profile by id, all profiles, or a default one. Each query builds SQL text
 * and hands it to BObjectList, which fills instances through the LoadFromDb override. The BField
 * attributes and the Col constants name the same columns and must be changed together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;


namespace TaltaTor.Core.Business
{
	[BClass("TYPE_PAYMENT_PROFILE")]
	public class TypePaymentProfile : BObject
	{
		// Business Object fields properties
		[BField("ID_PAYMENT_PROFILE")]
		public int IdPaymentProfile;
		[BField("CD_PAYMENT_PROFILE_CODE")]
		public string CdPaymentProfileCode;
		[BField("DS_PAYMENT_PROFILE")]
		public string DsPaymentProfile;
		[BField("IS_ENABLED")]
		public bool IsEnabled;
		[BField("NR_ORDER")]
		public int NrOrder;
		[BField("PDA_PROFILEJSON")]
		public string PdaProfileJson;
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

		// Constants column names
		public const string ColIdPaymentProfile = "ID_PAYMENT_PROFILE";
		public const string ColCdPaymentProfileCode = "CD_PAYMENT_PROFILE_CODE";
		public const string ColDsPaymentProfile = "DS_PAYMENT_PROFILE";
		public const string ColIsEnabled = "IS_ENABLED";
		public const string ColNrOrder = "NR_ORDER";
		public const string ColPdaProfileJson = "PDA_PROFILEJSON";
        public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";

		// Table Name
		public const string TableName = "TYPE_PAYMENT_PROFILE";

        /// <summary>
        /// Returns the profile whose ID_PAYMENT_PROFILE equals id; the id goes through
        /// QueryFormatUtility.Q before it is joined into the SQL text.
        /// </summary>
        public static TypePaymentProfile GetTypePaymentProfileFromId(int id)
        {
            string sql = " SELECT *" +
                         " FROM TYPE_PAYMENT_PROFILE TYPEPAY" +
                         " WHERE TYPEPAY.ID_PAYMENT_PROFILE = " + QueryFormatUtility.Q(id);
            return BObjectList.ObjectFromDb<TypePaymentProfile>(sql);
        }

        /// <summary>
        /// Loads every row with no filter and no ORDER BY, so disabled profiles are included and
        /// the list order is whatever the database returns.
        /// </summary>
        public static List<TypePaymentProfile> GetTypePaymentProfiles()
        {
            string sql = " SELECT *" +
                         " FROM TYPE_PAYMENT_PROFILE TYPEPAY ";
            return BObjectList.FromDb<TypePaymentProfile>(sql, null);
        }

        /// <summary>
        /// Picks the row with the highest NR_ORDER: with orders 1, 5 and 3, the profile with 5 is
        /// returned. IS_ENABLED is not checked, and ties on NR_ORDER have no fixed winner.
        /// </summary>
        public static TypePaymentProfile GetDefaultPaymentProfile()
        {
            string sql = " SELECT *" +
                         " FROM TYPE_PAYMENT_PROFILE TYPEPAY" +
                         " ORDER BY TYPEPAY.NR_ORDER DESC" +
                         " LIMIT 1 ";
            return BObjectList.ObjectFromDb<TypePaymentProfile>(sql);
        }

		/// <summary>
		/// Fills each field by column name, so the column order of SELECT * does not matter, but
		/// each Col constant must match a column in the result.
		/// </summary>
		public override void LoadFromDb(IDataReader r)
		{
			this.IdPaymentProfile = GetBoValueInteger(r, ColIdPaymentProfile);
			this.CdPaymentProfileCode = GetBoValueString(r, ColCdPaymentProfileCode);
			this.DsPaymentProfile = GetBoValueString(r, ColDsPaymentProfile);
		    this.IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
		    this.NrOrder = GetBoValueInteger(r, ColNrOrder);
            this.PdaProfileJson = GetBoValueString(r, ColPdaProfileJson);
			this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
			this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			this.UiSync = GetBoValueGuid(r, ColUiSync);
		}
	}
}
