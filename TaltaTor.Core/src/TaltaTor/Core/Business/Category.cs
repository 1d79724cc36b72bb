/*
 * Maps rows of the CAT_CATEGORIES table onto Category objects and provides static lookups that
 * build SQL text and pass it to BObjectList. Each lookup starts from a SELECT on the table aliased
 * CAT, scoped by center and narrowed by classification, category code or an optional
 * caller-supplied SQL condition. Values are formatted with QueryFormatUtility.Q before
 * concatenation, while the filter string is inserted as given inside parentheses. Single-row
 * lookups use ObjectFromDb and list lookups use FromDb. The last method reaches categories through
 * the CAT_PRODUCTS, CAT_ENTITIES and CAT_LISTS link tables by matching their UI_CATEGORY to this
 * table's UI_SYNC.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ValvaRex.Enums.Model;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    [BClass("CAT_CATEGORIES")]
    public class Category : BObject
    {
        /// <summary>
        /// These column names feed the BField attributes, LoadFromDb and most query builders. The
        /// ORDER BY in GetFirstCategory and the clauses in GetCategoriesFromKeyAndClassification
        /// spell column names out literally, so a rename has to touch those too.
        /// </summary>
        public const string ColIdCenter = "ID_CENTER";
        public const string ColCdCategory = "CD_CATEGORY";
        public const string ColTxDescription = "TX_DESCRIPTION";
        public const string ColCdClassification = "CD_CLASSIFICATION";
        public const string ColIdUsInsert = "ID_US_INSERT";
        public const string ColDtInsert = "DT_INSERT";
        public const string ColIdUsUpdate = "ID_US_UPDATE";
        public const string ColDtUpdate = "DT_UPDATE";
        public const string ColUiSync = "UI_SYNC";

        public const string TableName = "CAT_CATEGORIES";

        [BField(ColIdCenter)]
        public long IdCenter;

        [BField(ColCdCategory)]
        public string CdCategory;

        [BField(ColTxDescription)]
        public string TxDescription;

        [BField(ColCdClassification)]
        public string CdClassification;
        
        [BField(ColIdUsInsert)]
        public long IdUsInsert;

        [BField(ColDtInsert)]
        public DateTime DtInsert;

        [BField(ColIdUsUpdate)]
        public long IdUsUpdate;

        [BField(ColDtUpdate)]
        public DateTime DtUpdate;

        /// <summary>
        /// UiSync is the Guid the link tables point at through their UI_CATEGORY column, as the
        /// joins in GetCategoriesFromKeyAndClassification show.
        /// </summary>
        [BField(ColUiSync)]
        public Guid UiSync;

        /// <summary>
        /// Copies each column of the reader's current row into the matching field by column name,
        /// using the base class's typed GetBoValue helpers.
        /// </summary>
        public override void LoadFromDb(IDataReader r)
        {
            this.IdCenter = GetBoValueLong(r, ColIdCenter);
            this.CdCategory = GetBoValueString(r, ColCdCategory);
            this.TxDescription = GetBoValueString(r, ColTxDescription);
            this.CdClassification = GetBoValueString(r, ColCdClassification);
            this.IdUsInsert = GetBoValueLong(r, ColIdUsInsert);
            this.DtInsert = GetBoValueDatetime(r, ColDtInsert);
            this.IdUsUpdate = GetBoValueLong(r, ColIdUsUpdate);
            this.DtUpdate = GetBoValueDatetime(r, ColDtUpdate);
            this.UiSync = GetBoValueGuid(r, ColUiSync);
        }

        /// <summary>
        /// Returns the categories of one center and classification, optionally narrowed by filter.
        /// For example, idCenter 3 with filter "CD_CATEGORY LIKE 'X%'" yields WHERE CAT.ID_CENTER =
        /// Q(3) AND CAT.CD_CLASSIFICATION = Q(classification) AND ( CD_CATEGORY LIKE 'X%' ).
        /// </summary>
        public static List<Category> GetCategoryListFromClassificationAndCenter(string filter, string classification, long idCenter)
        {
            string lSelect = " SELECT *" +
                              " FROM "+ TableName +" CAT" +
                              " WHERE  " +
                                  "CAT."+ColIdCenter +" = " + QueryFormatUtility.Q(idCenter) +
                                  " AND " +
                                  "CAT."+ColCdClassification+" = " + QueryFormatUtility.Q(classification);

            // A null or empty filter adds nothing, so the result covers the whole classification.
            // A non-empty filter must be a valid SQL condition over the CAT alias or unaliased
            // columns.
            if(!string.IsNullOrEmpty(filter))
            {
                lSelect += " AND " + " ( " + filter + " ) ";
            }

            return BObjectList.FromDb<Category>(lSelect, null);
        }

        /// <summary>
        /// Matches on center and code only, ignoring classification. If one center uses the same
        /// code under two classifications, both rows match and ObjectFromDb decides which one is
        /// returned.
        /// </summary>
        public static Category GetCategoryFromCodeAndCenter(string category, long idCenter)
        {
            string lSelect = " SELECT *" +
                              " FROM "+ TableName +" CAT" +
                              " WHERE  " +
                                  "CAT."+ColIdCenter +" = " + QueryFormatUtility.Q(idCenter) +
                                  " AND " +
                                  "CAT."+ColCdCategory+" = " + QueryFormatUtility.Q(category);

            return BObjectList.ObjectFromDb<Category>(lSelect);
        }

        /// <summary>
        /// Narrows the code lookup by classification as well, so center, classification and code
        /// together pick the row.
        /// </summary>
        public static Category GetCategory(string classification, string category, long idCenter)
        {
            string lSelect = " SELECT *" +
                              " FROM "+ TableName +" CAT" +
                              " WHERE  " +
                                  "CAT."+ColIdCenter +" = " + QueryFormatUtility.Q(idCenter) +
                                  " AND " +
                                  "CAT."+ColCdClassification+" = " + QueryFormatUtility.Q(classification) +
                                  " AND " +
                                  "CAT."+ColCdCategory+" = " + QueryFormatUtility.Q(category);

            return BObjectList.ObjectFromDb<Category>(lSelect);
        }

        /// <summary>
        /// Reports whether the category identified by center, classification and code also
        /// satisfies filter. It fetches the matching rows and checks that the list is neither null
        /// nor empty.
        /// </summary>
        public static bool IsThisCategoryInFilteredListCategory(string filter, string classification, string categoryCode, long idCenter)
        {
            string lSelect = " SELECT *" +
                              " FROM "+ TableName +" CAT" +
                              " WHERE  " +
                                  "CAT."+ColIdCenter +" = " + QueryFormatUtility.Q(idCenter) +
                                  " AND " +
                                  "CAT."+ColCdClassification+" = " + QueryFormatUtility.Q(classification) +
                                  " AND " +
                                  "CAT."+ColCdCategory +" = " + QueryFormatUtility.Q(categoryCode);

            if(!string.IsNullOrEmpty(filter))
            {
                lSelect += " AND " + " ( " + filter + " ) ";
            }

             List<Category>  lCategory = BObjectList.FromDb<Category>(lSelect, null);

            // A null list is treated the same as an empty one, so both mean the category is not in
            // the filtered set.
            if(lCategory == null || lCategory.Count == 0 )
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Overload of GetCategory with a leading filter. With a null or empty filter it builds the
        /// same query as the three-argument version.
        /// </summary>
        public static Category GetCategory(string filter, string classification, string categoryCode, long idCenter)
        {
            string lSelect = " SELECT *" +
                              " FROM "+ TableName +" CAT" +
                              " WHERE  " +
                                  "CAT."+ColIdCenter +" = " + QueryFormatUtility.Q(idCenter) +
                                  " AND " +
                                  "CAT."+ColCdClassification+" = " + QueryFormatUtility.Q(classification) +
                                  " AND " +
                                  "CAT."+ColCdCategory +" = " + QueryFormatUtility.Q(categoryCode);

            if(!string.IsNullOrEmpty(filter))
            {
                lSelect += " AND " + " ( " + filter + " ) ";
            }

            return BObjectList.ObjectFromDb<Category>(lSelect);
        }

        /// <summary>
        /// Returns the category with the lowest CD_CATEGORY among those of the center and
        /// classification that pass filter.
        /// </summary>
        public static Category GetFirstCategory(string filter, string classification, long idCenter)
        {
            string lSelect = " SELECT *" +
                              " FROM "+ TableName +" CAT" +
                              " WHERE  " +
                                  "CAT."+ColIdCenter +" = " + QueryFormatUtility.Q(idCenter) +
                                  " AND " +
                                  "CAT."+ColCdClassification+" = " + QueryFormatUtility.Q(classification);

            if(!string.IsNullOrEmpty(filter))
            {
                lSelect += " AND " + " ( " + filter + " ) ";
            }

            // ORDER BY is appended after the optional filter so the filter stays inside the WHERE
            // clause. LIMIT 1 keeps only the first sorted row, so codes "B01" and "A07" yield
            // "A07".
            lSelect += " ORDER BY CD_CATEGORY LIMIT 1";

            return BObjectList.ObjectFromDb<Category>(lSelect);
            
        }

        
        /// <summary>
        /// Lists the categories with the given classification that are linked to one product,
        /// customer entity or list item, identified by key.
        /// </summary>
        public static List<Category> GetCategoriesFromKeyAndClassification(Guid key, string classification, IAdditionalDataEntityType entityType)
        {
            string lSelect = " SELECT CAT.* FROM CAT_CATEGORIES CAT";
            // Each case appends its own JOIN and WHERE, which is why the classification condition
            // below can start with AND. The default case returns an empty list before any query
            // runs.
            switch (entityType)
            {
                case IAdditionalDataEntityType.Product:
                    lSelect += " INNER JOIN CAT_PRODUCTS PRO_CAT " +
                    "  ON CAT.UI_SYNC = PRO_CAT.UI_CATEGORY" +
                    " WHERE " +
                    "  PRO_CAT.UI_PRODUCT = " + QueryFormatUtility.Q(key);
                    break;
                case IAdditionalDataEntityType.Customer:
                    lSelect += " INNER JOIN CAT_ENTITIES CUS_CAT " +
                    "  ON CAT.UI_SYNC = CUS_CAT.UI_CATEGORY" +
                    " WHERE " +
                    "  CUS_CAT.UI_ENTITY = " + QueryFormatUtility.Q(key);
                    break;
                case IAdditionalDataEntityType.ListItem:
                    lSelect += " INNER JOIN CAT_LISTS LIS_CAT " +
                    "  ON CAT.UI_SYNC = LIS_CAT.UI_CATEGORY" +
                    " WHERE " +
                    "  LIS_CAT.UI_LIST = " + QueryFormatUtility.Q(key);
                    break;
                default:
                    return new List<Category>();
            }
            // A null or empty classification selects categories whose CD_CLASSIFICATION IS NULL.
            // This is how Classification.GetClassificationsFromKey collects the group whose code
            // is missing.
            if(string.IsNullOrEmpty(classification))
            {
                lSelect += " AND CAT.CD_CLASSIFICATION IS NULL ";
            }
            else
            {
                lSelect += " AND CAT.CD_CLASSIFICATION = " + QueryFormatUtility.Q(classification);
            }
            return BObjectList.FromDb<Category>(lSelect, null);
        }
    }
}
