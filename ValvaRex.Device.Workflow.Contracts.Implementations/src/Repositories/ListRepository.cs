/*
 * Looks up list items and checks list membership through the TaltaTor ListItem business object,
 * optionally narrowed by a category filter. Filtered methods first build an SQL filter string with
 * FilterBuilder for FilterTypes.List from the user, centre, data container and category group,
 * then pass it with the list code to the business query; unfiltered methods skip that step. Each
 * item found is copied into a nine-field DTO.ListItem, and a null from the business layer is
 * returned as null. idCenter arrives as a long and is converted to int for the item queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core;
using TaltaTor.Core.Business;
using TaltaTor.Core.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;
using FilterBuilder = TaltaTor.Core.Utils.FilterBuilder;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    public class ListRepository : IListRepository
    {
        /// <summary>
        /// Returns only the first matching item of the filtered list, or null when the query finds
        /// none. The business query decides which item comes first.
        /// </summary>
        public IListItem GetFirstListItem(Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, Enums.Formula.Model.DataContainer dataContainer, string listCode, long idUser, long idCenter)
        {
            // The filter depends on idUser and idCenter through the FilterBuilder constructor and
            // on dataContainer and categoryFilter through CreateSqlFilter. The same build recurs
            // in every filtered method here.
            string filter = new FilterBuilder(FilterTypes.List, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);

            // Convert.ToInt32 throws OverflowException when idCenter lies outside the Int32 range,
            // e.g. 3000000000, so such a centre id fails here rather than inside the query.
            var listItem = ListItem.GetFirstListItem(filter, listCode, Convert.ToInt32(idCenter));
            if (listItem == null)
                return null;

            // The same nine-field mapping appears in all five lookups of this class and must
            // follow the DTO constructor's order in each.
            return new DTO.ListItem(listItem.UiSync,
                                  listItem.IdCenter,
                                  listItem.UiParent,
                                  listItem.CdCode,
                                  listItem.DsDescription,
                                  listItem.PrOrder,
                                  listItem.IfFlag,
                                  listItem.TxParams,
                                  listItem.IsEnabled);
        }


        /// <summary>
        /// Finds an item by list code and item code with no category filter, unlike the
        /// six-argument overload below.
        /// </summary>
        public IListItem GetItemList(string listCode, string listItemCode, long idCenter)
        {
            var listItem = ListItem.GetItemFromListItem(listCode, listItemCode, Convert.ToInt32(idCenter));
            if (listItem == null)
                return null;

            return new DTO.ListItem(listItem.UiSync,
                                  listItem.IdCenter,
                                  listItem.UiParent,
                                  listItem.CdCode,
                                  listItem.DsDescription,
                                  listItem.PrOrder,
                                  listItem.IfFlag,
                                  listItem.TxParams,
                                  listItem.IsEnabled);
        }


        /// <summary>
        /// Filtered counterpart of the three-argument GetItemList; the item code is passed with the
        /// filter to ListItem.GetListItem.
        /// </summary>
        public IListItem GetItemList(Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, Enums.Formula.Model.DataContainer dataContainer, string listCode, string listItemCode, long idUser, long idCenter)
        {
            string filter = new FilterBuilder(FilterTypes.List, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);

            var listItem = ListItem.GetListItem(filter, listCode, listItemCode, Convert.ToInt32(idCenter));
            if (listItem == null)
                return null;

            return new DTO.ListItem(listItem.UiSync,
                                  listItem.IdCenter,
                                  listItem.UiParent,
                                  listItem.CdCode,
                                  listItem.DsDescription,
                                  listItem.PrOrder,
                                  listItem.IfFlag,
                                  listItem.TxParams,
                                  listItem.IsEnabled);
        }

        /// <summary>
        /// Returns all items of the filtered list, or null when the business layer returns null.
        /// </summary>
        public IEnumerable<IListItem> GetItemsList(Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, Enums.Formula.Model.DataContainer dataContainer, string listCode, long idUser, long idCenter)
        {
            string filter = new FilterBuilder(FilterTypes.List, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);

            var listItems = ListItem.GetListItems(filter, listCode, Convert.ToInt32(idCenter));
            if (listItems == null)
                return null;

            // ToList builds the DTOs once, so enumerating the result repeatedly yields the same
            // objects without rerunning the projection.
            return listItems.Select((listItem) =>
                               new DTO.ListItem(listItem.UiSync,
                                              listItem.IdCenter,
                                              listItem.UiParent,
                                              listItem.CdCode,
                                              listItem.DsDescription,
                                              listItem.PrOrder,
                                              listItem.IfFlag,
                                              listItem.TxParams,
                                              listItem.IsEnabled))
                                  .ToList();
        }

        /// <summary>
        /// All enabled items of the list, with no category filter.
        /// </summary>
        public IEnumerable<IListItem> GetItemsList(string listCode, long idCenter)
        {
            // Null takes the place of the SQL filter string that the filtered overload builds.
            // Mapping and null handling are the same as there.
            var listItems = ListItem.GetListItems(null, listCode, Convert.ToInt32(idCenter));
            if (listItems == null)
                return null;

            return listItems.Select((listItem) =>
                               new DTO.ListItem(listItem.UiSync,
                                              listItem.IdCenter,
                                              listItem.UiParent,
                                              listItem.CdCode,
                                              listItem.DsDescription,
                                              listItem.PrOrder,
                                              listItem.IfFlag,
                                              listItem.TxParams,
                                              listItem.IsEnabled))
                                  .ToList();
        }


        /// <summary>
        /// Answers membership only, without building a DTO; the filter is built exactly as in the
        /// lookup methods.
        /// </summary>
        public bool IsCodeInCategory(Enums.Model.ModelVariable.CategoryFilter.CategoryFilterGroup categoryFilter, Enums.Formula.Model.DataContainer dataContainer, string listCode, string listItemCode, long idUser, long idCenter)
        {
            string filter = new FilterBuilder(FilterTypes.List, idUser, idCenter).CreateSqlFilter(dataContainer, categoryFilter);
            // Unlike the lookup methods, idCenter is passed here as a long without
            // Convert.ToInt32, so no overflow check happens at this point.
            return ListItem.IsThisListItemInFilteredListCategory(filter, listCode, listItemCode, idCenter);
        }

        public string GetParentCode(Guid uiListItem, long idUser, long idCenter)
        {
            // The parent code is looked up by uiListItem alone; idUser and idCenter take no part
            // in this call.
            return ListItem.GetParentCode(uiListItem);
        }
    }
}
