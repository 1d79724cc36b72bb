/*
 * Looks up categories by classification within a center. A lookup can go directly by code, or
 * through a CategoryFilterGroup evaluated against a DataContainer for a given user.
 */
using System.Collections.Generic;

using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface ICategoryRepository
    {
        /// <summary>
        /// The filtered overloads add the filter group, the data container and the user id to the
        /// plain classification and center arguments.
        /// </summary>
        ICategory GetFirstCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, long idUser, long idCenter);

        ICategory GetCategory(string classification, string category, long idCenter);

        ICategory GetCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, string category, long idUser, long idCenter);

        IEnumerable<ICategory> GetCategories(string classification, long idCenter);

        IEnumerable<ICategory> GetCategories(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, long idUser, long idCenter);

        /// <summary>
        /// IsCodeInCategory returns a bool instead of a record, for testing one code against the
        /// filtered set.
        /// </summary>
        bool IsCodeInCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string classification, string code, long idUser, long idCenter);
    }
}
