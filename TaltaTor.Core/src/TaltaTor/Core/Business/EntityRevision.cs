/*
 * Maps rows of ARC04_ENTITIES_REVISIONS, each a stored revision of an entity's name, contact, tax,
 * address and status data, onto public fields, and offers static lookups that return such
 * revisions. The same column-name constants feed the BField attributes and LoadFromDb, so a column
 * is named in one place. Every lookup builds a SQL string and hands it to BObjectList, which turns
 * the result into EntityRevision objects. Three lookups join through ENTITIES_CURRENT_REVISION to
 * pick the revision marked current for an entity, and through ARC03_ENTITIES for the owning
 * entity. GetEntityRevision joins ARC03_ENTITIES directly and can match any revision.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
	[BClass(TableName)]
	public class EntityRevision : BObject
	{
		#region BClass implementation

		/// <summary>
		/// Column names used both by the BField attributes below and by LoadFromDb, so renaming a
		/// column here changes the mapping and the reading together.
		/// </summary>
		public const string ColUiEntity = "UI_ENTITY";
		public const string ColIsPerson = "IS_PERSON";
		public const string ColDsBusinessName = "DS_BUSINESS_NAME";
		public const string ColTxFirstName = "TX_FIRST_NAME";
		public const string ColTxLastName = "TX_LAST_NAME";
		public const string ColCdErpCode = "CD_ERP_CODE";
		public const string ColTxPhone1 = "TX_PHONE1";
		public const string ColTxFax1 = "TX_FAX1";
		public const string ColTxMobile1 = "TX_MOBILE1";
		public const string ColTxEmail = "TX_EMAIL";
		public const string ColTxWebSite = "TX_WEB_SITE";
		public const string ColTxTaxCode = "TX_TAX_CODE";
		public const string ColTxVatCode = "TX_VAT_CODE";
		public const string ColCdStatus = "CD_STATUS";
		public const string ColTxAddress = "TX_ADDRESS";
		public const string ColTxZip = "TX_ZIP";
		public const string ColTxCity = "TX_CITY";
		public const string ColTxProvince = "TX_PROVINCE";
		public const string ColTxCountry = "TX_COUNTRY";
		public const string ColFlLatitude = "FL_LATITUDE";
		public const string ColFlLongitude = "FL_LONGITUDE";
		public const string ColIsEnabled = "IS_ENABLED";
		public const string ColIdUsInsert = "ID_US_INSERT";
		public const string ColDtInsert = "DT_INSERT";
		public const string ColIdUsUpdate = "ID_US_UPDATE";
		public const string ColDtUpdate = "DT_UPDATE";
		public const string ColUiSync = "UI_SYNC";
		/// <summary>
		/// e' una proprietà semplice quindi nn possibile esplicitarla nel db e neanche nella query di select
		/// </summary>
		public const string ColTxFullName = "TX_FULL_NAME";

		public const string TableName = "ARC04_ENTITIES_REVISIONS";


		[BField(ColUiEntity)]
		public Guid UiEntity;

		[BField(ColIsPerson)]
		public bool IsPerson;

		[BField(ColDsBusinessName)]
		public string DsBusinessName;

		[BField(ColTxFirstName)]
		public string TxFirstName;

		[BField(ColTxLastName)]
		public string TxLastName;

		[BField(ColCdErpCode)]
		public string CdErpCode;

		[BField(ColTxPhone1)]
		public string TxPhone1;

		[BField(ColTxFax1)]
		public string TxFax1;

		[BField(ColTxMobile1)]
		public string TxMobile1;

		[BField(ColTxEmail)]
		public string TxEmail;

		[BField(ColTxWebSite)]
		public string TxWebSite;

		[BField(ColTxTaxCode)]
		public string TxTaxCode;

		[BField(ColTxVatCode)]
		public string TxVatCode;

		[BField(ColCdStatus)]
		public string CdStatus;

		[BField(ColTxAddress)]
		public string TxAddress;

		[BField(ColTxZip)]
		public string TxZip;

		[BField(ColTxCity)]
		public string TxCity;

		[BField(ColTxProvince)]
		public string TxProvince;

		[BField(ColTxCountry)]
		public string TxCountry;

		[BField(ColFlLatitude)]
		public double FlLatitude;

		[BField(ColFlLongitude)]
		public double FlLongitude;

		[BField(ColIsEnabled)]
		public bool IsEnabled;

		[BField(ColIdUsInsert)]
		public long IdUsInsert;

		[BField(ColDtInsert)]
		public DateTime DtInsert;

		[BField(ColIdUsUpdate)]
		public long IdUsUpdate;

		[BField(ColDtUpdate)]
		public DateTime DtUpdate;

		[BField(ColUiSync)]
		public Guid UiSync;

		/// <summary>
		/// Copies each mapped column of the reader's current row into its field by name, using the
		/// typed GetBoValue helper that matches the field's type. TX_FULL_NAME is not read, because
		/// FullName is computed from the fields loaded here.
		/// </summary>
		public override void LoadFromDb(IDataReader r) {

			UiEntity = GetBoValueGuid(r, ColUiEntity);
			IsPerson = GetBoValueBoolean(r, ColIsPerson);
			DsBusinessName = GetBoValueString(r, ColDsBusinessName);
			TxFirstName = GetBoValueString(r, ColTxFirstName);
			TxLastName = GetBoValueString(r, ColTxLastName);
			CdErpCode = GetBoValueString(r, ColCdErpCode);
			TxPhone1 = GetBoValueString(r, ColTxPhone1);
			TxFax1 = GetBoValueString(r, ColTxFax1);
			TxMobile1 = GetBoValueString(r, ColTxMobile1);
			TxEmail = GetBoValueString(r, ColTxEmail);
			TxWebSite = GetBoValueString(r, ColTxWebSite);
			TxTaxCode = GetBoValueString(r, ColTxTaxCode);
			TxVatCode = GetBoValueString(r, ColTxVatCode);
			CdStatus = GetBoValueString(r, ColCdStatus);
			TxAddress = GetBoValueString(r, ColTxAddress);
			TxZip = GetBoValueString(r, ColTxZip);
			TxCity = GetBoValueString(r, ColTxCity);
			TxProvince = GetBoValueString(r, ColTxProvince);
			TxCountry = GetBoValueString(r, ColTxCountry);
			FlLatitude = GetBoValueDouble(r, ColFlLatitude);
			FlLongitude = GetBoValueDouble(r, ColFlLongitude);
			IsEnabled = GetBoValueBoolean(r, ColIsEnabled);
			IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
			DtInsert = GetBoValueDatetime(r, ColDtInsert);
			IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
			DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
			UiSync = GetBoValueGuid(r, ColUiSync);
		}

		/// <summary>
		/// Computed from the loaded fields rather than stored: a person yields first name, one
		/// space and last name, e.g. "Jo" and "Doe" give "Jo Doe", while a business yields
		/// DsBusinessName. A null name part concatenates as empty, so a missing last name leaves
		/// "Jo " with a trailing space.
		/// </summary>
		public string FullName {
            get
            {
                if (IsPerson)
                {
                    return TxFirstName + " " + TxLastName;
                }
                else
                {
                    return DsBusinessName; 
                }

            }
        }


        #endregion

        #region Query

        /// <summary>
        /// Shorthand for a query that selects every column.
        /// </summary>
        static string QuerySelect(string filtro) {
			return QuerySelect("*",filtro);
		}

		/// <summary>
		/// Puts the column list and the table into one statement and appends a WHERE clause only
		/// when filtro is not the empty string; e.g. campi "UI_SYNC" and filtro "IS_ENABLED = 1"
		/// give SELECT UI_SYNC FROM ARC04_ENTITIES_REVISIONS WHERE IS_ENABLED = 1, padded with tabs
		/// and spaces. The table name is written out here instead of using TableName, so both must
		/// change together.
		/// </summary>
		static string QuerySelect(string campi, string filtro) {
			string query = 
				"	SELECT " +
				"		" + campi +
				" 	FROM		" +
				"ARC04_ENTITIES_REVISIONS ";
			if (filtro!= "") {
				query += "	WHERE " + filtro;
			}
			return query;
		}

		/// <summary>
		/// Returns every matching revision with all columns; filtro is raw SQL placed after WHERE,
		/// and an empty string returns the whole table.
		/// </summary>
		public static List<EntityRevision> GetWithFilters(string filtro) {
			return GetWithFilters("*", filtro);
		}

		public static List<EntityRevision> GetWithFilters(string campi, string filtro) {
			string query = QuerySelect(campi, filtro);

			return BObjectList.FromDb<EntityRevision>(query, null);

		}

		/// <summary>
		/// Matches the argument against UI_SYNC, the column that
		/// ENTITIES_CURRENT_REVISION.UI_ENTITY_REV points to, not against UI_ENTITY, despite the
		/// parameter name. Guid.Empty returns null before any query is built.
		/// </summary>
		public static EntityRevision TryGetEntityByUiSync(Guid uiEntity)
		{
			if (uiEntity == Guid.Empty) {
				return null;
			}

			string query = QuerySelect(
				"UI_SYNC = " + uiEntity.Q()
			);

			return BObjectList.ObjectFromDb<EntityRevision>(query);
		}

        /// <summary>
        /// Finds the current revision carrying an ERP code for an entity whose ARC03 main center is
        /// idCenter. Both join conditions on ENTITIES_CURRENT_REVISION must hold, so a revision
        /// counts only when it is the one marked current for its own entity, and older revisions
        /// with the same code are not returned. A null or empty code returns null without querying.
        /// </summary>
        public static EntityRevision TryGetCurrentEntityRevisionByCdErpCode(string cdErpCode, long idCenter)
        {
            if (string.IsNullOrEmpty(cdErpCode))
            {
                return null;
            }

            string query = @" select entrev.* 
                              from ARC04_ENTITIES_REVISIONS  entrev  
                                                inner join ENTITIES_CURRENT_REVISION  entcurrev 
                                                 on ( entrev.UI_SYNC = entcurrev.UI_ENTITY_REV and
                                                        entrev.UI_ENTITY = entcurrev.UI_ENTITY )
                                                inner join ARC03_ENTITIES ent 
                                                on ent.UI_SYNC = entcurrev.UI_ENTITY  
                            where
                                  entrev.CD_ERP_CODE = " + cdErpCode.Q() + @"
                              and  ent.ID_MAIN_CENTER = " + idCenter.Q();

            return BObjectList.ObjectFromDb<EntityRevision>(query);
        }

        /// <summary>
        /// "Last" here means the revision that ENTITIES_CURRENT_REVISION marks as current for
        /// uiEntity, not the newest by date. The join to ARC03_ENTITIES also requires the entity
        /// row itself to exist, and no center filter is applied.
        /// </summary>
        public static EntityRevision TryGetLastEntityRevision(Guid uiEntity)
        {

            string query = @" select entrev.* 
                              from ARC04_ENTITIES_REVISIONS  entrev  
                                                inner join ENTITIES_CURRENT_REVISION  entcurrev 
                                                 on ( entrev.UI_SYNC = entcurrev.UI_ENTITY_REV and
                                                        entrev.UI_ENTITY = entcurrev.UI_ENTITY )
                                                inner join ARC03_ENTITIES ent 
                                                on ent.UI_SYNC = entcurrev.UI_ENTITY  
                            where
                                  entrev.UI_ENTITY = " + uiEntity.Q();

            return BObjectList.ObjectFromDb<EntityRevision>(query);
        }

        /// <summary>
        /// Returns the current revision of the entity under idCenter whose ID_ENTITY_TYPE is 2.
        /// Unlike the two queries above, the current-revision join matches on UI_ENTITY_REV alone,
        /// without also comparing UI_ENTITY.
        /// </summary>
        public static EntityRevision GetCenterEntityRevision(long idCenter)
        {
            #region QUERY
            string query = @" SELECT ARC04.* 
                              FROM ARC03_ENTITIES ARC03 
                                INNER JOIN ENTITIES_CURRENT_REVISION CUR 
                                    ON ARC03.UI_SYNC = CUR.UI_ENTITY 
                                INNER JOIN ARC04_ENTITIES_REVISIONS ARC04 
                                    ON CUR.UI_ENTITY_REV = ARC04.UI_SYNC 
                              WHERE 
                                    ARC03.ID_MAIN_CENTER = " + idCenter.Q() + @"
                                    AND ARC03.ID_ENTITY_TYPE = 2"; // center
            #endregion

            // execute
            return BObjectList.ObjectFromDb<EntityRevision>(query);

        }

        /// <summary>
        /// Joins revisions straight to their entity without ENTITIES_CURRENT_REVISION, so any
        /// revision, current or not, whose ERP code and center match can qualify.
        /// </summary>
        public static EntityRevision GetEntityRevision(string filterCategory, string code, long idCenter)
        {
            var query = @"select entrev.*
                   from
                        arc03_entities arc03
                        inner join arc04_entities_revisions entrev on arc03.ui_sync = entrev.ui_entity
                   where
                        arc03.id_main_center = " + idCenter.Q() + @"
                        and entrev.cd_erp_code = " + code.Q();
            
            // filterCategory is raw SQL. Wrapping it in parentheses keeps an OR inside it under
            // the preceding AND: e.g. "a = 1 OR b = 2" becomes AND (a = 1 OR b = 2), instead of
            // letting b = 2 alone select rows from other centers.
            if(!string.IsNullOrEmpty(filterCategory))
            {
                query = query + " AND (" + filterCategory + ") ";
            }

            return BObjectList.ObjectFromDb<EntityRevision>(query);
        }


        #endregion
    }
}
