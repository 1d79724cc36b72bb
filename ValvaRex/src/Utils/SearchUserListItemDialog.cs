/*
 * User-list item picker on SearchListDialog. Each search starts a new UserListSearcherItemManager
 * over the list code, filter, order and limit, with the additional values. The text filter is not
 * sent to the manager: each chunk is filtered here, and the kept items are added to one growing
 * list that is handed to the adapter again. The dialog opens with the search text it was given, so
 * the first search already filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using SQLite.Net;
using TaltaTor.Core.Business;
using TaltaTor.Core.Managers;
using ValvaRex.Adapters;
using ValvaRex.Enums.Model.ModelVariable;
using UserListSearcherItem = TaltaTor.Core.SQLNet.UserListSearcherItem;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Item picker of UserListSearcherControl: the items of the user list that pass the list's
    /// filter formula (filter, order and limit clauses), shown by their search field. The
    /// searched text keeps the items whose search field contains it, ignoring case, as the
    /// control's own count does.
    /// </summary>
    public class SearchUserListItemDialog : SearchListDialog
    {
        private const int ChunkSize = 50;

        private readonly long _IdCenter;
        private readonly long _IdUser;
        private readonly string _UserListCode;
        private readonly string _Filter;
        private readonly string _Order;
        private readonly string _Limit;
        private readonly List<UserListValue> _AdditionalUserListValues;
        private readonly IEnumerable<UserListSearcherFields> _VisibleFields;
        private readonly UserListSearcherFields _SearchField;
        private readonly SQLiteConnection _Db;
        private readonly Action<UserListSearcherItem> _OkButtonCallback;

        private UserListSearcherItemListAdapter _Adapter;
        private UserListSearcherItemManager _ItemManager;
        /// <summary>
        /// Items kept so far for the current search; it spans all chunks of that search and is the
        /// list the adapter shows.
        /// </summary>
        private List<UserListSearcherItem> _Items = new List<UserListSearcherItem>();

        public SearchUserListItemDialog(AppForm appForm, long idCenter, long idUser, string userListCode, string filter, string order, string limit,
            List<UserListValue> additionalUserListValues, IEnumerable<UserListSearcherFields> visibleFields, UserListSearcherFields searchField, string searchText,
            SQLiteConnection db, Action<UserListSearcherItem> okButtonCallback)
            : base(appForm, searchText)
        {
            _IdCenter = idCenter;
            _IdUser = idUser;
            _UserListCode = userListCode;
            _Filter = filter;
            _Order = order;
            _Limit = limit;
            _AdditionalUserListValues = additionalUserListValues;
            _VisibleFields = visibleFields;
            _SearchField = searchField;
            _Db = db;
            _OkButtonCallback = okButtonCallback;
        }

        protected override IListAdapter CreateAdapter()
        {
            // The adapter gets the search field as well, unlike the product and customer pickers.
            return _Adapter = new UserListSearcherItemListAdapter(_AppForm, _SearchField);
        }

        protected override void Search(string searchText)
        {
            // A new list rather than a cleared one. Chunks of an older manager are already dropped
            // by the check below, and the adapter gets an empty list at once.
            _Items = new List<UserListSearcherItem>();
            _Adapter.UpdateItemsAndNotifyDataSetChanged(_Items);

            var itemManager = _ItemManager = new UserListSearcherItemManager(_Db, ChunkSize, _AdditionalUserListValues);
            itemManager.ChunkLoaded += (sender, chunk) => _AppForm.RunOnUiThread(() =>
            {
                if (itemManager == _ItemManager)
                {
                    // searchText is the trimmed text of this search, captured by the handler.
                    // Empty text keeps every item. Otherwise an item whose field text is null
                    // counts as empty and is dropped. For example, a search for "ab" keeps "XaBy"
                    // but not "ba".
                    _Items.AddRange(chunk.Where(item => string.IsNullOrEmpty(searchText)
                        || (SearchFieldText(item) ?? string.Empty).IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0));
                    // The whole list is handed over after each chunk instead of only the new
                    // items, because items of a chunk may be filtered out.
                    _Adapter.UpdateItemsAndNotifyDataSetChanged(_Items);
                }
            });
            itemManager.StartGetUserListItemsAsync(_IdCenter, _IdUser, _UserListCode, _Filter, _Order, _Limit, _VisibleFields);
        }

        /// <summary>
        /// The item's value in the search field: Code is the item code, every other field is the
        /// item property of the same name.
        /// </summary>
        private string SearchFieldText(UserListSearcherItem item)
        {
            // For example, Code reads UserListItemCode, and any other value reads the property
            // spelled like the enum name. If no such property exists, GetProperty gives null and
            // the item has no text.
            var propertyName = _SearchField == UserListSearcherFields.Code ? nameof(UserListSearcherItem.UserListItemCode) : _SearchField.ToString();
            return typeof(UserListSearcherItem).GetProperty(propertyName)?.GetValue(item)?.ToString();
        }

        protected override void StopSearch()
        {
            _ItemManager?.StopSearching();
        }

        protected override void OnItemChosen(int position)
        {
            _OkButtonCallback?.Invoke(_Adapter[position]);
        }
    }
}
