using System;
using System.Collections.Generic;
using Android.Widget;
using SQLite.Net;
using TaltaTor.Core.Managers;
using TaltaTor.Core.SQLNet;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Customer picker of CustomerControl: customers (entity type "C") of the center that pass
    /// the control's category filter and match the searched text.
    /// </summary>
    public class SearchCustomerDialog : SearchListDialog
    {
        private const int ChunkSize = 50;

        private readonly int _IdCenter;
        private readonly Guid _UiInstance;
        private readonly string _FilterCategory;
        private readonly SQLiteConnection _Db;
        private readonly Action<EntityInfo> _OkButtonCallback;

        private CustomerListAdapter _Adapter;
        private CustomerManager _CustomerManager;

        public SearchCustomerDialog(AppForm appForm, int idCenter, Guid uiInstance, string filterCategory, SQLiteConnection db, Action<EntityInfo> okButtonCallback)
            : base(appForm, string.Empty)
        {
            _IdCenter = idCenter;
            _UiInstance = uiInstance;
            _FilterCategory = filterCategory;
            _Db = db;
            _OkButtonCallback = okButtonCallback;
        }

        protected override IListAdapter CreateAdapter()
        {
            return _Adapter = new CustomerListAdapter(_AppForm);
        }

        protected override void Search(string searchText)
        {
            _Adapter.UpdateItemsAndNotifyDataSetChanged(new List<EntityInfo>());

            // A stopped manager cannot start again, so every search gets a new one; pages of an
            // older search that arrive late are dropped.
            var customerManager = _CustomerManager = new CustomerManager(_Db, ChunkSize);
            customerManager.ChunkLoaded += (sender, chunk) => _AppForm.RunOnUiThread(() =>
            {
                if (customerManager == _CustomerManager)
                {
                    _Adapter.AddItemsAndNotifyDataSetChanged(chunk);
                }
            });
            customerManager.StartGetCustomersAsync(_FilterCategory, searchText, _IdCenter, "C", _UiInstance, string.Empty);
        }

        protected override void StopSearch()
        {
            _CustomerManager?.StopSearching();
        }

        protected override void OnItemChosen(int position)
        {
            _OkButtonCallback?.Invoke(_Adapter[position]);
        }
    }
}
