/*
 * Product picker on top of SearchListDialog. Each search empties the adapter and starts a new
 * ProductManager. The manager reports matching products in chunks, and each chunk is appended to
 * the adapter on the UI thread. When Ok is pressed with a row checked, the base class passes its
 * position to OnItemChosen, which hands that ProductsInfo to the callback.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using SQLite.Net;
using TaltaTor.Core.Managers;
using TaltaTor.Core.SQLNet;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Product picker of ProductControl: products of the center that pass the control's category
    /// filter and match the searched text.
    /// </summary>
    public class SearchProductDialog : SearchListDialog
    {
        /// <summary>
        /// Rows per chunk that ProductManager reports through ChunkLoaded.
        /// </summary>
        private const int ChunkSize = 50;

        private readonly int _IdCenter;
        private readonly Guid _UiInstance;
        private readonly string _FilterCategory;
        private readonly SQLiteConnection _Db;
        private readonly Action<ProductsInfo> _OkButtonCallback;

        /// <summary>
        /// Set by CreateAdapter, which the base calls in OnCreate before its first StartSearch, so
        /// Search never sees it null.
        /// </summary>
        private ProductListAdapter _Adapter;
        private ProductManager _ProductManager;

        public SearchProductDialog(AppForm appForm, int idCenter, Guid uiInstance, string filterCategory, SQLiteConnection db, Action<ProductsInfo> okButtonCallback)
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
            return _Adapter = new ProductListAdapter(_AppForm);
        }

        protected override void Search(string searchText)
        {
            _Adapter.UpdateItemsAndNotifyDataSetChanged(new List<ProductsInfo>());

            // The local and the field point to the same manager until a newer search replaces the
            // field; the handler compares them so chunks from a replaced manager are dropped.
            var productManager = _ProductManager = new ProductManager(_Db, ChunkSize);
            // Chunks are posted to the UI thread because the adapter and its list view are changed
            // there.
            productManager.ChunkLoaded += (sender, chunk) => _AppForm.RunOnUiThread(() =>
            {
                if (productManager == _ProductManager)
                {
                    _Adapter.AddItemsAndNotifyDataSetChanged(chunk);
                }
            });
            // No barcode: the text is matched as a search word.
            productManager.StartGetProductsAsync(_FilterCategory, null, searchText, _IdCenter, _UiInstance);
        }

        protected override void StopSearch()
        {
            _ProductManager?.StopSearching();
        }

        protected override void OnItemChosen(int position)
        {
            // The position is the list's checked position, which the base checks against
            // InvalidPosition before calling here.
            _OkButtonCallback?.Invoke(_Adapter[position]);
        }
    }
}
