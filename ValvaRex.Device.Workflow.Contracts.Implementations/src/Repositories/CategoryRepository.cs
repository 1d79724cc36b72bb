/*
 * Each lookup converts the center id to int, asks the TaltaTor Category business class for rows
 * and copies each row's five fields into a new Category DTO. The filtered overloads first build a
 * filter from the CategoryFilterGroup and DataContainer for the given user and center, and pass it
 * in the position where the unfiltered list lookup passes null. IsCodeInCategory is the exception:
 * it returns the business layer's bool directly, with no mapping and no null case.
 */
using TaltaTor.Core.Utils;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    /// <summary>
    /// Read-only category lookups that map TaltaTor business rows to workflow Category DTOs; a null
    /// result from the business layer is returned as null, not as an empty list.
    /// </summary>
    public class CategoryRepository : ICategoryRepository
    {
        /// <summary>
        /// Callers must treat null and an empty list as different outcomes. A null from the
        /// business call is passed through unchanged, while zero rows become an empty list.
        /// </summary>
        public IEnumerable<ICategory> GetCategories(string classification, long idCenter)
        {
            // Convert.ToInt32 throws OverflowException for a center id outside the Int32 range,
            // for example 3000000000, before any query runs. The leading null fills the filter
            // argument that the filtered overload supplies.
            var categories = TaltaTor.Core.Business.Category.GetCategoryListFromClassificationAndCenter(null, classification, System.Convert.ToInt32(idCenter));

            if (categories == null)
            {
                return null;
            }

            // ToList runs the projection once, here, so the caller gets a materialized list rather
            // than a deferred query over the business rows. The five DTO constructor arguments are
            // positional and must stay in this order.
            return categories.Select(category => new DTO.Category(category.IdCenter, category.CdCategory, category.TxDescription, category.CdClassification, category.UiSync)).ToList();
        }

        public IEnumerable<ICategory> GetCategories(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, long idUser, long idCenter)
        {
            // The filter is always built with FilterTypes.CategoryList, and idUser and idCenter
            // reach the builder as longs. Only the later business call narrows the center id to
            // int, so the overflow rule applies there and not here.
            var filter = new FilterBuilder(FilterTypes.CategoryList, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);
            var categories = TaltaTor.Core.Business.Category.GetCategoryListFromClassificationAndCenter(filter, classification, System.Convert.ToInt32(idCenter));

            if (categories == null)
            {
                return null;
            }

            return categories.Select(category => new DTO.Category(category.IdCenter, category.CdCategory, category.TxDescription, category.CdClassification, category.UiSync)).ToList();
        }

        /// <summary>
        /// This lookup matches on classification and category code with no filter, and returns null
        /// when the business layer finds no match.
        /// </summary>
        public ICategory GetCategory(string classification, string category, long idCenter)
        {
            var categoryBusiness = TaltaTor.Core.Business.Category.GetCategory(classification, category, System.Convert.ToInt32(idCenter));

            if (categoryBusiness == null)
            {
                return null;
            }

            return new DTO.Category(categoryBusiness.IdCenter, categoryBusiness.CdCategory, categoryBusiness.TxDescription, categoryBusiness.CdClassification, categoryBusiness.UiSync);
        }

        public ICategory GetCategory(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, string category, long idUser, long idCenter)
        {
            var filter = new FilterBuilder(FilterTypes.CategoryList, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);
            // The filter goes to the GetCategory overload that takes it as its first argument,
            // ahead of the same three values the unfiltered lookup uses.
            var categoryBusiness = TaltaTor.Core.Business.Category.GetCategory(filter, classification, category, System.Convert.ToInt32(idCenter));

            if (categoryBusiness == null)
            {
                return null;
            }

            return new DTO.Category(categoryBusiness.IdCenter, categoryBusiness.CdCategory, categoryBusiness.TxDescription, categoryBusiness.CdClassification, categoryBusiness.UiSync);
        }

        public ICategory GetFirstCategory(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, long idUser, long idCenter)
        {
            var filter = new FilterBuilder(FilterTypes.CategoryList, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);
            // Which row counts as first is decided by the business layer. This method only maps
            // that row, or returns null when there is none.
            var categoryBusiness = TaltaTor.Core.Business.Category.GetFirstCategory(filter, classification, System.Convert.ToInt32(idCenter));

            if (categoryBusiness == null)
            {
                return null;
            }

            return new DTO.Category(categoryBusiness.IdCenter, categoryBusiness.CdCategory, categoryBusiness.TxDescription, categoryBusiness.CdClassification, categoryBusiness.UiSync);
        }

        public bool IsCodeInCategory(ValvaRex.Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, string code, long idUser, long idCenter)
        {
            var filter = new FilterBuilder(FilterTypes.CategoryList, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);

            // The business result is returned unmapped, and it has no null branch because the
            // method returns a bool.
            return TaltaTor.Core.Business.Category.IsThisCategoryInFilteredListCategory(filter, classification, code, System.Convert.ToInt32(idCenter));
        }
    }
}
