/*
 * Feeds a ListView with product records held in the adapter's own list. Callers either replace
 * that list or append to it through the two update methods, and each method asks the view to
 * redraw. Every row shows description, ERP code and barcode, and the checked row is highlighted in
 * the primary colour.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.SQLNet;
using System.Collections.Generic;
using System.Linq;
using ValvaRex;

namespace ValvaRex
{
    /// <summary>Custom adapter for list View representation.</summary>
    public class ProductListAdapter : BaseAdapter<ProductsInfo>
    {
        private AppForm _Context = null;
        private List<ProductsInfo> _Items = null;

        public ProductListAdapter(AppForm context) : base()
        {
            _Context = context;
            _Items = new List<ProductsInfo>();
        }

        public override ProductsInfo this[int position]
        {
            get { return _Items[position]; }
        }

        public override int Count
        {
            get { return _Items.Count; }
        }

        public override long GetItemId(int position)
        {
            // Ids come from each product's RowId, so they follow stored rows rather than list
            // positions.
            return _Items[position].RowId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new row is inflated only when Android offers no recycled one; a recycled row keeps
            // its earlier label contents until overwritten.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.products_list_item, parent, false);
            }

            TextView productDescription = ValvaRex.Utils.ViewHolder.Get<TextView>(convertView, Resource.Id.label_product_description);
            TextView productERP = ValvaRex.Utils.ViewHolder.Get<TextView>(convertView, Resource.Id.label_product_erp);
            TextView productBarcode = ValvaRex.Utils.ViewHolder.Get<TextView>(convertView, Resource.Id.label_product_barcode);

            // The description label is cleared before the null check, so a product without a
            // description shows blank rather than a recycled row's text.
            productDescription.Text = string.Empty;
            string desc = _Items[position].DsDescription; 
            if (desc != null)
            {
                productDescription.Text = desc;
            }

            // The ERP code is assigned with no null check.
            productERP.Text = _Items[position].CdErpCode;

            // The same local is reused for the barcode. The barcode label is cleared first, so
            // a null barcode shows blank rather than a recycled row's text.
            productBarcode.Text = string.Empty;
            desc = _Items[position].CdBarcode;
            if (desc != null)
            {
                productBarcode.Text = desc.ToString();
            }

            Color c = Color.Transparent;
            // The cast assumes the parent is a ListView. Every other row is reset to transparent,
            // so a highlight does not follow a recycled row.
            if (((ListView)parent).CheckedItemPosition == position)
            {
                c = new Color(Android.Support.V4.Content.ContextCompat.GetColor(_Context, Resource.Color.ColorPrimary));
            }
            convertView.SetBackgroundColor(c);

            return convertView;
        }

        public void UpdateItemsAndNotifyDataSetChanged(IEnumerable<ProductsInfo> productsInfo)
        {
            // ToList copies the sequence, replacing every row and detaching the adapter from the
            // caller's collection.
            _Items = productsInfo.ToList();

            base.NotifyDataSetChanged();
        }

        public void AddItemsAndNotifyDataSetChanged(IEnumerable<ProductsInfo> productsInfo)
        {
            // Adds after the existing rows, for example 30 rows plus a page of 10 gives 40.
            _Items.AddRange(productsInfo);

            base.NotifyDataSetChanged();
        }
    }
}
