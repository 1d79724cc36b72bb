/*
 * Reads entity revisions by entity Guid, by revision Guid, by filtered code or by center. It also
 * checks whether an entity falls inside a filtered category.
 */
using System;

using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IEntityRevisionRepository
    {
        IEntityRevision GetLastEntityRevision(Guid uiEntity);

        IEntityRevision GetEntityRevision(Guid uiEntityRevision);

        /// <summary>
        /// Here idCenter comes before idUser, the reverse of the category, list and product
        /// repositories. Both are long, so swapped arguments still compile.
        /// </summary>
        IEntityRevision GetEntityRevision(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string code, long idCenter, long idUser);

        IEntityRevision GetCenterCurrentEntityRevision(long idCenter);

        bool IsEntityInCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, Guid uiEntity, long idCenter, long idUser);
    }
}
