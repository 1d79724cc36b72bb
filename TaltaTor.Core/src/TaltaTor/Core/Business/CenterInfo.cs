/*
 * Loads a center's details by joining the center table to the current revision of its entity whose
 * type code is "CN", and exposes them as public fields. Three query methods build the SQL. One
 * lists every center a user reaches through activated, enabled role rows on enabled centers. One
 * fetches a single center only if the user holds such a role on it. One fetches a center with no
 * role check. All three queries return the same column names because LoadFromDb reads every value
 * by name, and GetCenterInfo_UseRoles wraps the role-checked single lookup so that a miss becomes
 * an InputException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Data;
using static TaltaTor.Core.Data.QueryFormatUtility;

namespace TaltaTor.Core.Business
{
    public class CenterInfo : BObject
    {
         /// <summary>
         /// Each BField carries the same column name that LoadFromDb reads, so renaming a column
         /// means changing the attribute, the LoadFromDb call and all three SELECT lists together.
         /// </summary>
         [BField("ID_CENTER")]
        public long IdCenter;

        [BField("DS_CENTER_DESCRIPTION")]
        public string DsCenterDescription;

        /// <summary>
        /// Taken from the revision row (ARC04.UI_ENTITY), not from the center table.
        /// </summary>
        [BField("UI_ENTITY")]
        public Guid UiEntity;

        [BField("IS_PERSON")]
        public bool IsPerson;

        [BField("DS_BUSINESS_NAME")]
        public string DsBusinessName;

        [BField("TX_FIRST_NAME")]
        public string TxFirstName;

        [BField("TX_LAST_NAME")]
        public string TxLastName;

        [BField("CD_ERP_CODE")]
        public string CdErpCode;

        /// <summary>
        /// Holds UI_SYNC of the ARC04 revision row, the key of the entity's current revision as
        /// picked through ENTITIES_CURRENT_REVISION.UI_ENTITY_REV.
        /// </summary>
        [BField("UI_SYNC")]
        public Guid UiRevEntity;

        [BField("TX_PHONE1")]
        public string TxPhone1;

        [BField("TX_FAX1")]
        public string TxFax1;

        [BField("TX_MOBILE1")]
        public string TxTxMobile1;

        [BField("TX_EMAIL")]
        public string TxEmail;

        [BField("TX_WEB_SITE")]
        public string TxWebSite;

        [BField("TX_TAX_CODE")]
        public string TxTaxCode;

        [BField("TX_VAT_CODE")]
        public string TxVatCode;

        [BField("TX_ADDRESS")]
        public string TxAddress;

        [BField("TX_ZIP")]
        public string TxZip;

        [BField("TX_CITY")]
        public string TxCity;

        [BField("TX_PROVINCE")]
        public string TxProvince;

        [BField("TX_COUNTRY")]
        public string TxCountry;

        /// <summary>
        /// Comes from TYPE_AGENDA_USAGE through the user's role row, so only the two role-based
        /// queries give it a value; GetCenterInfo selects it as NULL.
        /// </summary>
        [BField("CD_AGENDA_USAGE_CODE")]
        public string CdAgendaUsageCode;

        /// <summary>
        /// Every query below must return all of these column names, which is why GetCenterInfo adds
        /// a NULL column just to supply CD_AGENDA_USAGE_CODE.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            IdCenter = GetBoValueLong(r, "ID_CENTER");
            DsCenterDescription = GetBoValueString(r, "DS_CENTER_DESCRIPTION");
            UiEntity = GetBoValueGuid(r, "UI_ENTITY");
            IsPerson = GetBoValueBoolean(r, "IS_PERSON");
            DsBusinessName = GetBoValueString(r, "DS_BUSINESS_NAME");
            TxFirstName = GetBoValueString(r, "TX_FIRST_NAME");
            TxLastName = GetBoValueString(r, "TX_LAST_NAME");
            CdErpCode = GetBoValueString(r, "CD_ERP_CODE");
            UiRevEntity = GetBoValueGuid(r, "UI_SYNC");
            CdAgendaUsageCode = GetBoValueString(r, "CD_AGENDA_USAGE_CODE");
            TxPhone1 = GetBoValueString(r, "TX_PHONE1");
            TxFax1 = GetBoValueString(r, "TX_FAX1");
            TxTxMobile1 = GetBoValueString(r, "TX_MOBILE1");
            TxEmail = GetBoValueString(r, "TX_EMAIL");
            TxWebSite = GetBoValueString(r, "TX_WEB_SITE");
            TxTaxCode = GetBoValueString(r, "TX_TAX_CODE");
            TxVatCode = GetBoValueString(r, "TX_VAT_CODE");
            TxAddress = GetBoValueString(r, "TX_ADDRESS");
            TxZip = GetBoValueString(r, "TX_ZIP");
            TxCity = GetBoValueString(r, "TX_CITY");
            TxProvince = GetBoValueString(r, "TX_PROVINCE");
            TxCountry = GetBoValueString(r, "TX_COUNTRY");

        }

        /// <summary>
        /// Yields one row per distinct pair of center and agenda usage code that user idUs holds. A
        /// center reached with two different usage codes therefore appears twice. A center with
        /// several "CN" entities (ARC03 rows with that main center) appears once per entity.
        /// </summary>
        public static List<CenterInfo> GetAuthorizedCentersInfo_byRoles(long idUs)
        {
            // The role filter sits in a DISTINCT subquery (CENTERLIST), so several role rows for
            // the same center and usage code collapse into one before joining the entity tables.
            // Convert.ToInt32(true) is 1, so each flag is compared to 1.
            string sql = " SELECT " +
                        "       ARC02.ID_CENTER, " +
                        "       ARC02.DS_CENTER_DESCRIPTION, " +
                        "       ARC04.UI_ENTITY, " +
                        "       ARC04.IS_PERSON, " +
                        "       ARC04.DS_BUSINESS_NAME, " +
                        "       ARC04.TX_FIRST_NAME, " +
                        "       ARC04.TX_LAST_NAME, " +
                        "       ARC04.CD_ERP_CODE, " +
                        "       ARC04.UI_SYNC,  " +
                        "      ARC04.TX_PHONE1, " +
                        "       ARC04.TX_FAX1, " +
                        "      ARC04.TX_MOBILE1, " +
                        "       ARC04.TX_EMAIL, " +
                        "       ARC04.TX_WEB_SITE, " +
                        "       ARC04.TX_TAX_CODE, " +
                        "       ARC04.TX_VAT_CODE, " +
                        "      ARC04.TX_ADDRESS, " +
                        "       ARC04.TX_ZIP, " +
                        "       ARC04.TX_CITY, " +
                        "       ARC04.TX_PROVINCE, " +
                        "       ARC04.TX_COUNTRY, " +
                        "      CENTERLIST.CD_AGENDA_USAGE_CODE" +
                        " FROM  " +
                        "        ARC02_CENTERS ARC02 " +
                        " INNER JOIN ( " +
                        "           SELECT DISTINCT CENTERS.ID_CENTER, " +
                        "                 TYPEAGENDA.CD_AGENDA_USAGE_CODE " +
                        "          FROM ARC02_CENTERS CENTERS " +
                        "           INNER JOIN ADM02_USERS_ROLES_CENTERS ROLES " +
                        "           ON CENTERS.ID_CENTER = ROLES.ID_CENTER " +
                        "             AND CENTERS.IS_ENABLED =  " + Convert.ToInt32(true) + " " +
                        "              AND ROLES.ID_US = " + Q(idUs) + " " +
                        "             AND ROLES.IS_ACTIVATED  =  " + Convert.ToInt32(true) + " " +
                        "              AND ROLES.IS_ENABLED =  " + Convert.ToInt32(true) + " " +
                        "           INNER JOIN TYPE_AGENDA_USAGE TYPEAGENDA " +
                        "          ON TYPEAGENDA.ID_AGENDA_USAGE_TYPE = ROLES.ID_AGENDA_USAGE_TYPE) CENTERLIST " +
                        " ON ARC02.ID_CENTER = CENTERLIST.ID_CENTER" +
                        " INNER JOIN ARC03_ENTITIES ARC03 " +
                        " ON ARC02.ID_CENTER = ARC03.ID_MAIN_CENTER " +
                        "INNER JOIN TYPE_ENTITIES TYPEEN " +
                        " ON TYPEEN.ID_ENTITY_TYPE =  ARC03.ID_ENTITY_TYPE" +
                        " INNER JOIN ENTITIES_CURRENT_REVISION CURREV " +
                        " ON ARC03.UI_SYNC = CURREV.UI_ENTITY " +
                        "INNER JOIN ARC04_ENTITIES_REVISIONS ARC04 " +
                        " ON ARC04.UI_SYNC = CURREV.UI_ENTITY_REV WHERE TYPEEN.CD_ENTITY_TYPE_CODE = " + Q("CN");
            // All filter values are already written into the SQL text through Q.
            return BObjectList.FromDb<CenterInfo>(sql, null);
        }

        /// <summary>
        /// For callers that need a result: a null from TryGetCenterInfo_UseRole becomes an
        /// InputException whose message is the translation of "Unable to find center {0}" with
        /// IdCenter filled in.
        /// </summary>
        public static CenterInfo GetCenterInfo_UseRoles(long IdCenter, long idUs)
        {
            CenterInfo centerInfo = TryGetCenterInfo_UseRole(IdCenter, idUs);
            if (centerInfo == null)
                throw new InputException(App.Instance.Lang.GetTranslation("Unable to find center {0}", IdCenter));
            return centerInfo;
        }

        /// <summary>
        /// Unlike GetAuthorizedCentersInfo_byRoles, joins the role table directly with no DISTINCT.
        /// A user holding several qualifying role rows on the center, or a center with several "CN"
        /// entities, yields several matching rows, and the result then depends on how ObjectFromDb
        /// treats more than one row.
        /// </summary>
        public static CenterInfo TryGetCenterInfo_UseRole(long IdCenter, long idUs)
        {
            // The activated and enabled checks sit in the join condition and the center and user
            // ids in the WHERE clause; with inner joins both placements filter the same rows.
            string sql = " SELECT " +
                        "       ARC02.ID_CENTER, " +
                        "       ARC02.DS_CENTER_DESCRIPTION, " +
                        "       ARC04.UI_ENTITY, " +
                        "       ARC04.IS_PERSON, " +
                        "       ARC04.DS_BUSINESS_NAME, " +
                        "       ARC04.TX_FIRST_NAME, " +
                        "       ARC04.TX_LAST_NAME, " +
                        "       ARC04.CD_ERP_CODE, " +
                        "       ARC04.UI_SYNC,  " +
                        "      ARC04.TX_PHONE1, " +
                        "       ARC04.TX_FAX1, " +
                        "      ARC04.TX_MOBILE1, " +
                        "       ARC04.TX_EMAIL, " +
                        "       ARC04.TX_WEB_SITE, " +
                        "       ARC04.TX_TAX_CODE, " +
                        "       ARC04.TX_VAT_CODE, " +
                        "      ARC04.TX_ADDRESS, " +
                        "       ARC04.TX_ZIP, " +
                        "       ARC04.TX_CITY, " +
                        "       ARC04.TX_PROVINCE, " +
                        "       ARC04.TX_COUNTRY, " +
                        "      TYPEAGENDA.CD_AGENDA_USAGE_CODE" +
                        " FROM  " +
                        "        ARC02_CENTERS ARC02 " +
                        " INNER JOIN ADM02_USERS_ROLES_CENTERS ADM02" +
                        " ON ADM02.ID_CENTER = ARC02.ID_CENTER" +
                        " AND ARC02.IS_ENABLED = " + Convert.ToInt32(true) +
                        " AND ADM02.IS_ACTIVATED = " + Convert.ToInt32(true) +
                        " AND ADM02.IS_ENABLED = " + Convert.ToInt32(true) +
                        " INNER JOIN TYPE_AGENDA_USAGE TYPEAGENDA" +
                        " ON TYPEAGENDA.ID_AGENDA_USAGE_TYPE = ADM02.ID_AGENDA_USAGE_TYPE" +
                        " INNER JOIN ARC03_ENTITIES ARC03 " +
                        " ON ARC02.ID_CENTER = ARC03.ID_MAIN_CENTER " +
                        "INNER JOIN TYPE_ENTITIES TYPEEN " +
                        " ON TYPEEN.ID_ENTITY_TYPE =  ARC03.ID_ENTITY_TYPE" +
                        " INNER JOIN ENTITIES_CURRENT_REVISION CURREV " +
                        " ON ARC03.UI_SYNC = CURREV.UI_ENTITY " +
                        "INNER JOIN ARC04_ENTITIES_REVISIONS ARC04 " +
                        " ON ARC04.UI_SYNC = CURREV.UI_ENTITY_REV WHERE " +
                        " ARC02.ID_CENTER = " + Q(IdCenter) +
                        " AND " +
                        " ADM02.ID_US = " + Q(idUs) +
                        " AND TYPEEN.CD_ENTITY_TYPE_CODE = " + Q("CN");
            // GetCenterInfo_UseRoles treats a null result here as a center that is missing or not
            // reachable by the user.
            return BObjectList.ObjectFromDb<CenterInfo>(sql);
        }


        /// <summary>
        /// Looks up a center by id with no user or role check; neither ARC02.IS_ENABLED nor the
        /// entity's IS_ENABLED is tested, so disabled centers are returned too.
        /// </summary>
        public static CenterInfo GetCenterInfo(long idCenter)
        {
            // No role row is joined, so CD_AGENDA_USAGE_CODE is selected as NULL to keep the
            // column set LoadFromDb expects.
            string sql = " SELECT " +
                        "       ARC02.ID_CENTER, " +
                        "       ARC02.DS_CENTER_DESCRIPTION, " +
                        "       ARC04.UI_ENTITY, " +
                        "       ARC04.IS_PERSON, " +
                        "       ARC04.DS_BUSINESS_NAME, " +
                        "       ARC04.TX_FIRST_NAME, " +
                        "       ARC04.TX_LAST_NAME, " +
                        "       ARC04.CD_ERP_CODE, " +
                        "       ARC04.UI_SYNC,  " +
                        "      ARC04.TX_PHONE1, " +
                        "       ARC04.TX_FAX1, " +
                        "      ARC04.TX_MOBILE1, " +
                        "       ARC04.TX_EMAIL, " +
                        "       ARC04.TX_WEB_SITE, " +
                        "       ARC04.TX_TAX_CODE, " +
                        "       ARC04.TX_VAT_CODE, " +
                        "      ARC04.TX_ADDRESS, " +
                        "       ARC04.TX_ZIP, " +
                        "       ARC04.TX_CITY, " +
                        "       ARC04.TX_PROVINCE, " +
                        "       ARC04.TX_COUNTRY, " +
                        "      NULL AS  CD_AGENDA_USAGE_CODE" +
                        " FROM  " +
                        "        ARC02_CENTERS ARC02 " +
                        "INNER JOIN ARC03_ENTITIES ARC03 " +
                        " ON ARC02.ID_CENTER = ARC03.ID_MAIN_CENTER " +
                        "INNER JOIN TYPE_ENTITIES TYPEEN " +
                        " ON TYPEEN.ID_ENTITY_TYPE =  ARC03.ID_ENTITY_TYPE" +
                        " INNER JOIN ENTITIES_CURRENT_REVISION CURREV " +
                        " ON ARC03.UI_SYNC = CURREV.UI_ENTITY " +
                        "INNER JOIN ARC04_ENTITIES_REVISIONS ARC04 " +
                        " ON ARC04.UI_SYNC = CURREV.UI_ENTITY_REV WHERE " +
                        " ARC02.ID_CENTER = " + Q(idCenter) +
                        " AND TYPEEN.CD_ENTITY_TYPE_CODE = " + Q("CN");
            return BObjectList.ObjectFromDb<CenterInfo>(sql);
        }
    }
}
