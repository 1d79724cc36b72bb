/*
 * Maps entity revision records onto EntityInfo objects and builds the SQL text that fetches them.
 * Every query selects at least the same thirteen revision columns under the ENTREV alias, so
 * LoadFromDb can read each row by column name whichever query produced it. Most queries are a
 * UNION of two branches. The first branch gives entity revisions that are the current revision of
 * their entity. The second gives entity revisions referenced by workflow instance variables whose
 * model variable has input type CUSTOMER. Search, filter, paging and membership checks differ only
 * in the WHERE text appended to each branch, while the two single-record lookups read one revision
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TaltaTor.Core.Data;
using System.Linq;

namespace TaltaTor.Core.Business
{
    /// <summary>
    /// One entity revision as callers see it: the owning entity's identity plus the name, ERP code,
    /// address and tax fields of that revision. The static methods below only read rows into
    /// instances through LoadFromDb.
    /// </summary>
    public class EntityInfo : BObject
    {
        /// <summary>
        /// Filled from ENTREV.UI_ENTITY, which the joins match against ENT.UI_SYNC, so this is the
        /// owning entity's identifier shared by all its revisions.
        /// </summary>
        [BField("UI_ENTITY")]
        public Guid UiEntity;
        [BField("IS_PERSON")]
        public Boolean IsPerson;
        [BField("DS_BUSINESS_NAME")]
        public String DsBusinessName;
        [BField("TX_FIRST_NAME")]
        public String TxFirstName;
        [BField("TX_LAST_NAME")]
        public String TxLastName;
        [BField("CD_ERP_CODE")]
        public String CdErpCode; 
        /// <summary>
        /// Maps the revision row's own UI_SYNC column. The joins compare ENTREV.UI_SYNC with
        /// ENTCURREV.UI_ENTITY_REV and with workflow variable values, and
        /// GetEntityInfoFromUiRevision looks a row up by it.
        /// </summary>
        [BField("UI_SYNC")]
        public Guid UiRevEntity;
        [BField("TX_ADDRESS")]
        public String TxAddress;
        [BField("TX_ZIP")]
        public String TxZip;
        [BField("TX_CITY")]
        public String TxCity;
        [BField("TX_PROVINCE")]
        public String TxProvince;
        [BField("TX_TAX_CODE")]
        public String TxTaxCode;
        [BField("TX_VAT_CODE")]
        public String TxVatCode;

        /// <summary>
        /// Alias prefix put before every selected and filtered revision column. Each FROM clause
        /// below names the revision table ENTREV to match, and GetEntityInfoFromUiRevision derives
        /// that alias by turning the dot into a space, so a change here must be matched in those
        /// SQL strings.
        /// </summary>
        const string tablePrefix = "ENTREV.";

        /// <summary>
        /// For a person, joins first and last name with one space; otherwise returns the business
        /// name. C# concatenation turns a null part into empty text, so a null TxFirstName with
        /// TxLastName "Doe" gives " Doe". TX_FULL_NAME in the list queries computes the same rule
        /// in SQL.
        /// </summary>
        public string FullName
        {
            get
            {
                if (IsPerson)
                {
                    return TxFirstName + " " + TxLastName;
                }
                else return DsBusinessName;
            }
        }

        /// <summary>
        /// Appends zip, city and province only when non-empty, each after a comma and two spaces,
        /// with the province in brackets. Example: address "Main St 1", zip "10100", empty city and
        /// province "TO" give "Main St 1,  10100,  (TO)". With an empty address but a zip, the
        /// result starts with the separator.
        /// </summary>
        public string FullAddress
        {
            get
            {
                string address = string.Empty;
                address = string.IsNullOrEmpty(TxAddress) ? "" : TxAddress;
                address += string.IsNullOrEmpty(TxZip) ? "" : ",  " + TxZip;
                address += string.IsNullOrEmpty(TxCity) ? "" : ",  " + TxCity;
                address += string.IsNullOrEmpty(TxProvince) ? "" : ",  (" + TxProvince + ")";

                return address;
            }
        }

        public static string TablePrefix { get { return tablePrefix; } }

        /// <summary>
        /// Reads every field from the current row of r by column name. Any query feeding this class
        /// must therefore return columns named exactly as listed, whatever table or alias they come
        /// from. Extra columns such as TX_FULL_NAME are not read here.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.UiEntity               = GetBoValueGuid(r, "UI_ENTITY");
            this.IsPerson               = GetBoValueBoolean(r, "IS_PERSON");
            this.DsBusinessName         = GetBoValueString(r, "DS_BUSINESS_NAME");
            this.TxFirstName            = GetBoValueString(r, "TX_FIRST_NAME");
            this.TxLastName             = GetBoValueString(r, "TX_LAST_NAME");
            this.CdErpCode              = GetBoValueString(r, "CD_ERP_CODE");
            this.UiRevEntity            = GetBoValueGuid(r, "UI_SYNC");
            this.TxAddress              = GetBoValueString(r, "TX_ADDRESS");
            this.TxZip                  = GetBoValueString(r, "TX_ZIP");
            this.TxCity                 = GetBoValueString(r, "TX_CITY");
            this.TxProvince             = GetBoValueString(r, "TX_PROVINCE");
            this.TxTaxCode              = GetBoValueString(r, "TX_TAX_CODE");
            this.TxVatCode              = GetBoValueString(r, "TX_VAT_CODE");
        }

        /// <summary>
        /// Builds the plain column list (ENTREV.UI_ENTITY and so on), resolving each column name
        /// from its field through BAttribute.GetColumnName. It then hands the list to the
        /// two-argument overload together with the caller's filter.
        /// </summary>
        private static string QuerySelect(string filtro)
        {
            List<string> Campi = new List<string>();
            // The order here only sets the SELECT order; since LoadFromDb reads by name,
            // reordering is harmless as long as both UNION branches share the same list.
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiEntity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.IsPerson));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxAddress));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxZip));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxCity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxProvince));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode));

            // Without AS clauses the result columns take the bare column names, which are the
            // names LoadFromDb asks for.
            return QuerySelect(String.Join(", ", Campi.ToArray()), filtro);
        }

        /// <summary>
        /// Produces a UNION of two SELECTs over the same column list. The first branch walks from
        /// revision to entity to the current-revision pointer, keeping only the revision each
        /// entity currently points at. The second starts from workflow instances, so it can return
        /// any revision, current or not. UNION needs matching column lists, which sharing campi
        /// provides, and it drops rows that come out identical from both branches.
        /// </summary>
        private static string QuerySelect(string campi, string filtro)
        {
            string sql =
                    "	SELECT " +
                    "		"+campi+
                    " 	FROM"+
                    "		ARC04_ENTITIES_REVISIONS ENTREV" +
                    " 	INNER JOIN " +
                    "		ARC03_ENTITIES ENT" +
                    "    ON "+
                    " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC"+
                    "	INNER JOIN "+
                    "		ENTITIES_CURRENT_REVISION ENTCURREV" +
                    "    ON " +
                    " ENT.UI_SYNC = " + " ENTCURREV.UI_ENTITY"+
                    "   AND  ENTREV.UI_SYNC" + "  =   " + "ENTCURREV.UI_ENTITY_REV" +
                    "	INNER JOIN"+
                    "		TYPE_ENTITIES TYPEENT" +
                    "    ON " +
                    " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE";
            // The same filter text is added to both branches, so it may only use aliases present
            // in both: ENTREV, ENT and TYPEENT. ENTCURREV exists only in the first branch, and
            // WFL11, WFL14 and WFL04 only in the second. An empty filter leaves both branches
            // unfiltered.
            if (filtro != "")
            {
                sql += "	WHERE " + filtro ;
            }

            // WFL04 is joined on both model revision and variable id, so only variables defined as
            // CUSTOMER inputs in that model revision qualify. The revision is then found where
            // WFL14.UI_VALUE equals ENTREV.UI_SYNC.
            sql = sql + " UNION " +
                " SELECT " +
                "     " + campi +
                " 	FROM " +
                "      WFL11_INSTANCES WFL11" +
                "    INNER JOIN " +
                "       WFL14_INSTANCES_VARIABLES WFL14" +
                "    ON " +
                "WFL11.UI_INSTANCE = WFL14.UI_INSTANCE" +
                "   INNER JOIN " +
                "WFL04_MODELS_VARIABLES WFL04" +
                "    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE = 'CUSTOMER')" +
                " 	INNER JOIN ARC04_ENTITIES_REVISIONS ENTREV" +
                "    ON ENTREV.UI_SYNC = WFL14.UI_VALUE" +
                "   INNER JOIN " +
                "		ARC03_ENTITIES ENT" +
                "    ON " +
                " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
                "	INNER JOIN" +
                "		TYPE_ENTITIES TYPEENT" +
                "    ON " +
                " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE";
            if (filtro != "")
            {
                sql += "	WHERE " + filtro;
            }

            return sql;
        }



        /// <summary>
        /// Runs the UNION built by QuerySelect and returns what BObjectList.FromDb builds from the
        /// rows. The caller's SQL condition is inserted verbatim after WHERE in both branches.
        /// </summary>
        public static List<EntityInfo> GetWithFilters(string filtro)
        {
            string query = QuerySelect(filtro);
            return BObjectList.FromDb<EntityInfo>(query);
        }

        /// <summary>
        /// Searches one center's current revisions and CUSTOMER workflow revisions by a free word,
        /// optionally limited to one entity type, by composing a condition for GetWithFilters.
        /// </summary>
        public static List<EntityInfo> GetByWord(string parola, Int64 idCenter, string entityType)
        {
            // Wraps the word in % wildcards so LIKE matches it anywhere inside a column. An empty
            // word gives %% and matches any non-null text.
            string paroladim = Data.QueryFormatUtility.Q("%" + parola + "%");

            // Builds (center id, business name, ERP code or first-plus-last name LIKE the word)
            // AND center equal to idCenter. The parentheses keep the OR group from absorbing the
            // center condition. Names are matched as first name, one space, last name, so "John
            // Doe" hits a person row but "Doe John" does not.
            string filtri =
"	(" +
"	ENT.ID_MAIN_CENTER" + " like " + paroladim +
" 		OR " +
" 		" + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName) + " like " + paroladim +
" 		OR " +
" 		" + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode) + " like " + paroladim +
" 		OR " +
" 		" + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName) + " || ' ' || " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName) + " like " + paroladim +
"	)" +
"   AND "+
"        ENT.ID_MAIN_CENTER" + " = "  + Data.QueryFormatUtility.Q(idCenter)
;

            // A null or empty entityType applies no type restriction; otherwise
            // TYPEENT.CD_ENTITY_TYPE_CODE must equal it in both branches.
            if (!String.IsNullOrEmpty(entityType))
            {
                filtri = filtri + " AND TYPEENT.CD_ENTITY_TYPE_CODE = " + Data.QueryFormatUtility.Q(entityType);
            }

            return GetWithFilters(filtri);
        }


        /// <summary>
        ///  Ritorna la lista dei clienti
        /// </summary>
        public static List<EntityInfo> GetListOfCustomerWithFilter(string filterWord, Int64 idCenter, string entityType, Guid UiInstance)
        {
            // Each column gets an explicit AS with the exact name LoadFromDb reads, and the same
            // list is reused for both UNION branches.
            List<string> Campi = new List<string>();
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiEntity) + " AS UI_ENTITY" );
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.IsPerson) + " AS IS_PERSON");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName) + " AS DS_BUSINESS_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName) + " AS TX_FIRST_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName) + " AS TX_LAST_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode) + " AS CD_ERP_CODE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity) + " AS UI_SYNC");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxAddress) + " AS TX_ADDRESS");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxZip) + " AS TX_ZIP");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxCity) + " AS TX_CITY");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxProvince) + " AS TX_PROVINCE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode) + " AS TX_TAX_CODE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode) + " AS TX_VAT_CODE");
            // Adds TX_FULL_NAME, the SQL form of the FullName rule (first || ' ' || last for a
            // person, business name otherwise). No field loads it, and in this overload it is only
            // returned, not used for sorting.
            String FullName = " case when IS_PERSON then TX_FIRST_NAME || ' ' || TX_LAST_NAME else DS_BUSINESS_NAME  end AS TX_FULL_NAME";
            Campi.Add(FullName);

            string campi = String.Join(", ", Campi.ToArray());

            string paroladim = Data.QueryFormatUtility.Q("%" + filterWord + "%");

            // Same word search as GetByWord, widened to also match the tax code and the VAT code.
            string filtri =
    "	(" +
    "	ENT.ID_MAIN_CENTER" + " like " + paroladim +
    " 		OR " +
    " 		" + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName) + " like " + paroladim +
    " 		OR " +
    " 		" + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode) + " like " + paroladim +
    " 		OR " +
    " 		" + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName) + " || ' ' || " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName) + " like " + paroladim +
    " 		OR " +
    "       " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode) + " LIKE " + paroladim +
    " 		OR " +
    "       " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode) + " LIKE " + paroladim +
    "	)" +
    "   AND " +
    "        ENT.ID_MAIN_CENTER" + " = " + Data.QueryFormatUtility.Q(idCenter)
    ;

            if (!String.IsNullOrEmpty(entityType))
            {
                filtri = filtri + " AND TYPEENT.CD_ENTITY_TYPE_CODE = " + Data.QueryFormatUtility.Q(entityType);
            }

            // First branch: only current revisions, selected by the parenthesised pair condition
            // on ENTCURREV.
            string sql =
                    "	SELECT " +
                    "		" + campi +
                    " 	FROM" +
                    "		ARC04_ENTITIES_REVISIONS ENTREV" +
                     " 	INNER JOIN " +
                     "		ARC03_ENTITIES ENT" +
                     "    ON " +
                     " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
                     "	INNER JOIN " +
                     "		ENTITIES_CURRENT_REVISION ENTCURREV" +
                     "    ON ( " +
                     "ENT.UI_SYNC = " + " ENTCURREV.UI_ENTITY"
                     + "   AND  ENTREV.UI_SYNC" + "  =   " + "ENTCURREV.UI_ENTITY_REV )" +
                     " 	INNER JOIN" +
                     "		TYPE_ENTITIES TYPEENT" +
                     "    ON " +
                     " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE" +
                    "    WHERE ";

            // filtri is built non-empty above, so this branch always runs. The WHERE is followed
            // by the search condition and then AND, ahead of the enabled checks.
            if (filtri != "")
            {
                sql = sql + filtri + " AND ";
            }
            // Only the first branch requires both the entity and its revision to have IS_ENABLED =
            // 1; the workflow branch carries no such condition.
            sql = sql + "  ENT.IS_ENABLED = 1  AND ENTREV.IS_ENABLED = 1 ";
            sql = sql + " UNION " + 
                " SELECT " +
                "     " + campi +
                " 	FROM " +
                "      WFL11_INSTANCES WFL11" +
                "    INNER JOIN " +
                "       WFL14_INSTANCES_VARIABLES WFL14" +
                "    ON "+
                "WFL11.UI_INSTANCE = WFL14.UI_INSTANCE" +
                "   INNER JOIN "+
                "WFL04_MODELS_VARIABLES WFL04" +
                "    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE = 'CUSTOMER')" +
                " 	INNER JOIN ARC04_ENTITIES_REVISIONS ENTREV" +
                "    ON ENTREV.UI_SYNC = WFL14.UI_VALUE" +
                 "   INNER JOIN " +
                 "		ARC03_ENTITIES ENT" +
                 "    ON " +
                 " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
                 "	INNER JOIN" +
                 "		TYPE_ENTITIES TYPEENT" +
                 "    ON " +
                 " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE";
            // The instance restriction sits inside the filter check and goes only on the workflow
            // branch, where WFL11 exists. Guid.Empty keeps rows from any workflow instance.
            if (filtri != "")
            {
                sql = sql + "	WHERE " + filtri;
                if (UiInstance != Guid.Empty)
                {
                    sql = sql + "AND WFL11.UI_INSTANCE" + " = "+ " "+ Data.QueryFormatUtility.Q(UiInstance);
                }
            }
            
           
            // No ORDER BY is added, so the row order is whatever the database returns for the
            // UNION.
            return BObjectList.FromDb<EntityInfo>(sql);
        }

        /// <summary>
        /// Same search as the overload above, plus an optional raw SQL category condition. The
        /// whole UNION is wrapped in an outer SELECT * so the merged rows can be sorted by
        /// TX_FULL_NAME and paged with LIMIT and OFFSET.
        /// </summary>
        public static List<EntityInfo> GetListOfCustomerWithFilter(string filterCategory, string filterWord, Int64 idCenter, string entityType, Guid UiInstance, int? limit, int? offset)
        {
            List<string> Campi = new List<string>();
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiEntity) + " AS UI_ENTITY");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.IsPerson) + " AS IS_PERSON");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName) + " AS DS_BUSINESS_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName) + " AS TX_FIRST_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName) + " AS TX_LAST_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode) + " AS CD_ERP_CODE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity) + " AS UI_SYNC");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxAddress) + " AS TX_ADDRESS");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxZip) + " AS TX_ZIP");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxCity) + " AS TX_CITY");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxProvince) + " AS TX_PROVINCE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode) + " AS TX_TAX_CODE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode) + " AS TX_VAT_CODE");
            String FullName = " case when IS_PERSON then TX_FIRST_NAME || ' ' || TX_LAST_NAME else DS_BUSINESS_NAME  end AS TX_FULL_NAME";
            Campi.Add(FullName);

            string campi = String.Join(", ", Campi.ToArray());

            string paroladim = Data.QueryFormatUtility.Q("%" + filterWord + "%");

            string filtri =
               "   (" +
               "   ENT.ID_MAIN_CENTER" + " like " + paroladim +
               "        OR " +
               "        " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName) + " like " + paroladim +
               "        OR " +
               "        " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode) + " like " + paroladim +
               "        OR " +
               "        " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName) + " || ' ' || " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName) + " like " + paroladim +
               "        OR " +
               "       " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode) + " LIKE " + paroladim +
               "       OR " +
               "       " + TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode) + " LIKE " + paroladim +
               "    )" +
               "   AND " +
               "        ENT.ID_MAIN_CENTER" + " = " + Data.QueryFormatUtility.Q(idCenter)
               ;

            if (!String.IsNullOrEmpty(entityType))
            {
                filtri = filtri + " AND TYPEENT.CD_ENTITY_TYPE_CODE = " + Data.QueryFormatUtility.Q(entityType);
            }

            // WHERE 1 = 1 lets every later condition (filter, enabled checks, category) start with
            // AND, whichever of them are present.
            string sql =
                    " SELECT *"+
                    "  FROM "+
                    "(  " +
                    "SELECT " +
                    "       " + campi +
                    "    FROM " +
                    "      ARC04_ENTITIES_REVISIONS ENTREV" +
                    "    INNER JOIN " +
                    "       ARC03_ENTITIES ENT" +
                    "    ON " +
                    " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
                    "   INNER JOIN " +
                    "       ENTITIES_CURRENT_REVISION ENTCURREV" +
                    "    ON ( " +
                    "ENT.UI_SYNC = " + " ENTCURREV.UI_ENTITY"
                    + "   AND  ENTREV.UI_SYNC" + "  =   " + "ENTCURREV.UI_ENTITY_REV )" +
                    "    INNER JOIN" +
                    "       TYPE_ENTITIES TYPEENT" +
                    "    ON " +
                    " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE" +
                   "    WHERE 1 = 1 ";

            if (filtri != "")
            {
                sql = sql + " AND " + filtri;
            }
            sql = sql + "AND  ENT.IS_ENABLED = 1  AND ENTREV.IS_ENABLED = 1 ";
            // filterCategory is inserted as SQL text inside parentheses, so OR terms within it
            // stay grouped under the surrounding AND chain. It is repeated in the second branch,
            // so it may only use aliases that branch also has.
            if (!string.IsNullOrEmpty(filterCategory))
            {
                sql = sql + " AND (" + filterCategory + ")";
            }



            // Workflow branch: no current-revision or enabled condition; the filter, instance and
            // category conditions follow WHERE 1 = 1.
            sql = sql + " UNION " +
                " SELECT " +
                "     " + campi +
                "    FROM " +
                "      WFL11_INSTANCES WFL11" +
                "    INNER JOIN " +
                "       WFL14_INSTANCES_VARIABLES WFL14" +
                "    ON " +
                "WFL11.UI_INSTANCE = WFL14.UI_INSTANCE" +
                "   INNER JOIN " +
                "WFL04_MODELS_VARIABLES WFL04" +
                "    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE = 'CUSTOMER')" +
                "    INNER JOIN ARC04_ENTITIES_REVISIONS ENTREV" +
                "    ON ENTREV.UI_SYNC = WFL14.UI_VALUE" +
                 "   INNER JOIN " +
                 "       ARC03_ENTITIES ENT" +
                 "    ON " +
                 " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
             "   INNER JOIN" +
             "       TYPE_ENTITIES TYPEENT" +
             "    ON " +
             " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE" +
             "  WHERE 1 = 1 ";
            if (filtri != "")
            {
                sql = sql + " AND " + filtri;
                // The instance id restricts only this branch; Guid.Empty leaves every workflow
                // instance in.
                if (UiInstance != Guid.Empty)
                {
                    sql = sql + "AND WFL11.UI_INSTANCE" + " = " + " " + Data.QueryFormatUtility.Q(UiInstance);
                }
            }

            if (!string.IsNullOrEmpty(filterCategory))
            {
                sql = sql + " AND (" + filterCategory + ") ";
            }

            // Closes the derived table and sorts the merged rows by TX_FULL_NAME, which is why
            // that alias is in campi. Sorting outside the UNION orders both branches together.
            sql = sql+" )  ORDER BY  TX_FULL_NAME";
            // A null limit returns every row and ignores offset; offset is only read together with
            // a limit.
            if (limit != null && limit != null)
            {
                sql = sql + " LIMIT " + Data.QueryFormatUtility.Q(limit);
                if(offset != null && offset != null)
                {
                    // OFFSET is limit times offset, so offset counts pages, not rows. For example,
                    // limit 20 with offset 3 skips 60 rows and returns rows 61 to 80 of the sorted
                    // list, and offset 0 gives the first page.
                    sql = sql + " OFFSET "+ Data.QueryFormatUtility.Q(limit * offset);
                }
            }
            
            return BObjectList.FromDb<EntityInfo>(sql);
        }


        /// <summary>
        /// Runs the same two-branch query as the paged list, but keyed on one entity instead of a
        /// search word, and reports whether any row comes back. The answer is whether this entity,
        /// in the given center and type, passes filterCategory either as a current enabled revision
        /// or as a CUSTOMER workflow value.
        /// </summary>
        public static bool IsThisCustomerInFilteredListCategory(string filterCategory, Guid entityUi, Int64 idCenter, string entityType, Guid UiInstance)
        {
            List<string> Campi = new List<string>();
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiEntity) + " AS UI_ENTITY");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.IsPerson) + " AS IS_PERSON");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName) + " AS DS_BUSINESS_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName) + " AS TX_FIRST_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName) + " AS TX_LAST_NAME");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode) + " AS CD_ERP_CODE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity) + " AS UI_SYNC");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxAddress) + " AS TX_ADDRESS");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxZip) + " AS TX_ZIP");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxCity) + " AS TX_CITY");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxProvince) + " AS TX_PROVINCE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode) + " AS TX_TAX_CODE");
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode) + " AS TX_VAT_CODE");
            String FullName = " case when IS_PERSON then TX_FIRST_NAME || ' ' || TX_LAST_NAME else DS_BUSINESS_NAME  end AS TX_FULL_NAME";
            Campi.Add(FullName);

            string campi = String.Join(", ", Campi.ToArray());

            // Here the value passed through Q is the entity identifier; no wildcards are added
            // because the match is by equality.
            string paroladim = Data.QueryFormatUtility.Q(entityUi);

            // Matches ENT.UI_SYNC, the entity id, so in the workflow branch any revision of this
            // entity referenced by a CUSTOMER variable counts.
            string filtri =
               "   ( " +
               "ENT.UI_SYNC = " + paroladim +
               "     )" +
               "   AND " +
               "        ENT.ID_MAIN_CENTER" + " = " + Data.QueryFormatUtility.Q(idCenter)
               ;

            if (!String.IsNullOrEmpty(entityType))
            {
                filtri = filtri + " AND TYPEENT.CD_ENTITY_TYPE_CODE = " + Data.QueryFormatUtility.Q(entityType);
            }

            string sql =
                    "  SELECT " +
                    "       " + campi +
                    "    FROM " +
                    "      ARC04_ENTITIES_REVISIONS ENTREV" +
                    "    INNER JOIN " +
                    "       ARC03_ENTITIES ENT" +
                    "    ON " +
                    " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
                    "   INNER JOIN " +
                    "       ENTITIES_CURRENT_REVISION ENTCURREV" +
                    "    ON ( " +
                    "ENT.UI_SYNC = " + " ENTCURREV.UI_ENTITY"
                    + "   AND  ENTREV.UI_SYNC" + "  =   " + "ENTCURREV.UI_ENTITY_REV )" +
                    "    INNER JOIN" +
                    "       TYPE_ENTITIES TYPEENT" +
                    "    ON " +
                    " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE" +
                   "    WHERE 1 = 1 ";

            if (filtri != "")
            {
                sql = sql + " AND " + filtri;
            }
            sql = sql + "AND  ENT.IS_ENABLED = 1  AND ENTREV.IS_ENABLED = 1 ";
            if (!string.IsNullOrEmpty(filterCategory))
            {
                sql = sql + " AND (" + filterCategory + ")";
            }



            sql = sql + " UNION " +
                " SELECT " +
                "     " + campi +
                "    FROM " +
                "      WFL11_INSTANCES WFL11" +
                "    INNER JOIN " +
                "       WFL14_INSTANCES_VARIABLES WFL14" +
                "    ON " +
                "WFL11.UI_INSTANCE = WFL14.UI_INSTANCE" +
                "   INNER JOIN " +
                "WFL04_MODELS_VARIABLES WFL04" +
                "    ON (WFL04.ID_MODEL_REV = WFL14.ID_MODEL_REV AND WFL04.ID_VARIABLE = WFL14.ID_VARIABLE AND WFL04.CD_INPUT_TYPE = 'CUSTOMER')" +
                "    INNER JOIN ARC04_ENTITIES_REVISIONS ENTREV" +
                "    ON ENTREV.UI_SYNC = WFL14.UI_VALUE" +
                 "   INNER JOIN " +
                 "       ARC03_ENTITIES ENT" +
                 "    ON " +
                 " ENTREV.UI_ENTITY = " + " ENT.UI_SYNC" +
             "   INNER JOIN" +
             "       TYPE_ENTITIES TYPEENT" +
             "    ON " +
             " TYPEENT.ID_ENTITY_TYPE = " + " ENT.ID_ENTITY_TYPE" +
             "  WHERE 1 = 1 ";
            if (filtri != "")
            {
                sql = sql + " AND " + filtri;
                if (UiInstance != Guid.Empty)
                {
                    sql = sql + "AND WFL11.UI_INSTANCE" + " = " + " " + Data.QueryFormatUtility.Q(UiInstance);
                }
            }

            if (!string.IsNullOrEmpty(filterCategory))
            {
                sql = sql + " AND (" + filterCategory + ") ";
            }

            // A null list and an empty list both mean not found; the rows themselves are
            // discarded.
            List<EntityInfo> lista = BObjectList.FromDb<EntityInfo>(sql);
            if(lista == null || lista.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one revision row directly by its own UI_SYNC. There is no join to the entity or
        /// current-revision tables and no enabled check, so it can return an older or disabled
        /// revision.
        /// </summary>
        public static EntityInfo GetEntityInfoFromUiRevision(Guid uiSyncRev)
        {
            List<string> Campi = new List<string>();
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiEntity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.IsPerson));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxAddress));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxZip));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxCity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxProvince));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode));

            string campi = String.Join(", ", Campi.ToArray());


            // TablePrefix with its dot turned into a space gives the revision table the alias
            // ENTREV, matching the prefixed column names in campi.
            string sql =
                    " SELECT " +
                     campi +
                    " FROM " +
                    "       ARC04_ENTITIES_REVISIONS " + TablePrefix.Replace(".", " ") +
                    " WHERE "+
                    TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity) + " = " + Data.QueryFormatUtility.Q(uiSyncRev);
            return Data.BObjectList.ObjectFromDb<EntityInfo>(sql);
        }

        /// <summary>
        /// Returns the revision an entity currently points at. ARC03 is matched by its UI_SYNC,
        /// ENTITIES_CURRENT_REVISION supplies the current revision id, and ARC04 is joined on that
        /// id under the ENTREV alias the columns expect. No enabled check is applied.
        /// </summary>
        public static EntityInfo GetCurrentEntityInfoFromUiEntity(Guid uiEntity)
        {
            List<string> Campi = new List<string>();
            Campi.Add( TablePrefix +BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiEntity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.IsPerson));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.DsBusinessName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxFirstName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxLastName));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.CdErpCode));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.UiRevEntity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxAddress));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxZip));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxCity));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxProvince));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxTaxCode));
            Campi.Add(TablePrefix + BAttribute.GetColumnName<EntityInfo>((EntityInfo s) => s.TxVatCode));

            string campi = String.Join(", ", Campi.ToArray());


            string sql =
                    " SELECT " +
                     campi +
                    " FROM "+
                    "ARC03_ENTITIES ARC03 "+
                    " INNER JOIN " +
                    "ENTITIES_CURRENT_REVISION CURR_REV" +
                    " ON " +
                    "CURR_REV.UI_ENTITY = ARC03.UI_SYNC" +
                    " INNER JOIN " +
                    "ARC04_ENTITIES_REVISIONS ENTREV" +
                    " ON " +
                    "ENTREV.UI_SYNC = CURR_REV.UI_ENTITY_REV" +
                    " WHERE "+
                    "ARC03.UI_SYNC" + " = " + Data.QueryFormatUtility.Q(uiEntity);
            return BObjectList.ObjectFromDb<EntityInfo>(sql);
        }
    }
}
