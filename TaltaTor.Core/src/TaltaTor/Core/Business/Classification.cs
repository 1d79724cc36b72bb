/*
 * Groups the categories linked to one product, customer entity or list item by classification
 * code. GetClassificationsFromKey first reads the distinct CD_CLASSIFICATION values reachable
 * through the matching link table. It then calls Category.GetCategoriesFromKeyAndClassification
 * once per code to fill Categories, so a key with three classifications costs four queries.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Enums.Model;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    public class Classification: BObject
    {
        /// <summary>
        /// Bound to the CD_CLASSIFICATION column through Category's constant, which is the single
        /// column the DISTINCT query returns.
        /// </summary>
        [BField(Category.ColCdClassification)]
        public string CdClassification;

        public List<Category> Categories { get; set;}

        public static List<Classification> GetClassificationsFromKey(Guid key, IAdditionalDataEntityType entityType)
        {
            string lSelect = " SELECT DISTINCT CAT.CD_CLASSIFICATION FROM CAT_CATEGORIES CAT";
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
                    // An entity type without a link table yields an empty list and no query.
                    return new List<Classification>();
            }
            
            var lRet =  BObjectList.FromDb<Classification>(lSelect, null);
            // If a code comes back null or empty, the category query matches CD_CLASSIFICATION IS
            // NULL, so unclassified categories form their own group.
            lRet.ForEach(clas => clas.Categories = Category.GetCategoriesFromKeyAndClassification(key, clas.CdClassification, entityType));

            return lRet;
        }
    }
}
