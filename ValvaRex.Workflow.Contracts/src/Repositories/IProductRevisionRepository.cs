/*
 * Reads product revisions by product Guid, by revision Guid or by filtered code. It also checks
 * whether a product falls inside a filtered category.
 */
using System;

using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IProductRevisionRepository
    {
        IProductRevision GetLastProductRevision(Guid uiProduct);

        IProductRevision GetProductRevision(Guid uiProductRevision);

        /// <summary>
        /// Here idUser comes before idCenter, the opposite of IEntityRevisionRepository. Both are
        /// long, so a swap compiles without warning.
        /// </summary>
        IProductRevision GetProductRevision(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string code, long idUser, long idCenter);

        bool IsProductInCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, Guid uiProduct, long idUser, long idCenter);
    }
}
