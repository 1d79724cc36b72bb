/*
 * Reads the items of a named list within a center and resolves parent codes. A read can go
 * directly by code, or through a CategoryFilterGroup over a DataContainer for a user.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.Contracts.Repositories
{
    public interface IListRepository
    {
        IListItem GetFirstListItem(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string listCode, long idUser, long idCenter);

        /// <summary>
        /// Despite its name, GetItemList returns a single item, while GetItemsList returns many.
        /// </summary>
        IListItem GetItemList(string listCode, string listItemCode, long idCenter);

        IListItem GetItemList(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string listCode, string listItemCode, long idUser, long idCenter);

        IEnumerable<IListItem> GetItemsList(string listCode, long idCenter);

        IEnumerable<IListItem> GetItemsList(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string listCode, long idUser, long idCenter);

        /// <summary>
        /// IsCodeInCategory tests one item code against the filtered list without returning the
        /// item.
        /// </summary>
        bool IsCodeInCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, string listCode, string listItemCode, long idUser, long idCenter);

        /// <summary>
        /// GetParentCode starts from an item Guid rather than a code and returns the parent's code
        /// as a string.
        /// </summary>
        string GetParentCode(Guid uiListItem, long idUser, long idCenter);
    }
}
