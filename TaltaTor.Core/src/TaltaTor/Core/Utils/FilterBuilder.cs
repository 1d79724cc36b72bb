/*
 * Turns a group of category filters into an SQL fragment. The constructor picks the
 * CategoryFilterManager subclass for the filtered entity and gives it the table alias prefix its
 * columns need. CreateSqlFilter then asks that manager to translate each filter against a
 * DataContainer and appends the results.
 */
using System;
using System.Collections.Generic;
using ValvaRex.Core;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace TaltaTor.Core.Utils
{
    public class FilterBuilder
    {
        #region Fields
        private CategoryFilterManager _Manager;
        #endregion
        #region Constructors
        /// <summary>
        /// Each FilterTypes value gets its own manager and prefix; for example, Product uses
        /// PRODREV. Any other value throws NotImplementedException.
        /// </summary>
        public FilterBuilder(FilterTypes filterTypes, long idUser, long idCenter)
        {
            switch (filterTypes)
            {
                case FilterTypes.Product:
                    _Manager = new ProductCategoryFilterManager(idUser, idCenter, "PRODREV.");
                    break;
                case FilterTypes.Customer:
                    _Manager = new CustomerCategoryFilterManager(idUser, idCenter, "ENTREV.");
                    break;
                case FilterTypes.List:
                    _Manager = new ListCategoryFilterManager(idUser, idCenter, "WFL00_CHILDREN.");
                    break;
                case FilterTypes.CategoryList:
                    _Manager = new CategoryListCategoryFilterManager(idUser, idCenter, "CAT.");
                    break;
                case FilterTypes.User:
                    _Manager = new UserCategoryFilterManager(idUser, idCenter, "ADM01.");
                    break;
                default:
                    throw new NotImplementedException();
            }
        }
        #endregion
        #region Public Methods
        public string CreateSqlFilter(DataContainer dataConainer, CategoryFilterGroup categoryFilterGroup)
        {
            string SqlFilter = string.Empty;
            // A null group yields an empty string, and so does a group with no filters.
            if (categoryFilterGroup == null) return SqlFilter;

            foreach (CategoryFilter categoryFilter in categoryFilterGroup.CategoryFilters)
            {
                // Each translation is wrapped in spaces and appended as it is, with no AND or OR
                // inserted between pieces. Two filters A and B give " A  B ", so any joining
                // operator must come from the translations.
                SqlFilter += " " + _Manager.TranslateCategoyFilter(categoryFilter, dataConainer) + " ";
            }
            return SqlFilter;
        }


        #endregion




    }
}
