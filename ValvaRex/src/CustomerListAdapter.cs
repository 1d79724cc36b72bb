/*
 * Feeds a ListView with customer entities held in the adapter's own list. Callers either replace
 * that list or append to it through the two update methods, and each method tells the view to
 * redraw. Every row shows code, full name and address, and the checked row is painted in the
 * primary colour.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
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
    public class CustomerListAdapter : BaseAdapter<EntityInfo>
    {
        private AppForm _Context = null;
        private List<EntityInfo> _Items = null;

        public CustomerListAdapter(AppForm context) : base()
        {
            _Context = context;
            _Items = new List<EntityInfo>();
        }

        public override EntityInfo this[int position]
        {
            get { return _Items[position]; }
        }

        public override int Count
        {
            get { return _Items.Count; }
        }

        public override long GetItemId(int position)
        {
            // The row id is the entity's RowId, so list ids follow database rows rather than
            // positions.
            return _Items[position].RowId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Android hands back a recycled row in convertView when it has one; only when it has
            // none is a new row inflated.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.entities_list_item, parent, false);
            }

            TextView customerCode = ValvaRex.Utils.ViewHolder.Get<TextView>(convertView, Resource.Id.label_entity_code);
            TextView customerFullName = ValvaRex.Utils.ViewHolder.Get<TextView>(convertView, Resource.Id.label_entity_full_name);
            TextView customerAddress = ValvaRex.Utils.ViewHolder.Get<TextView>(convertView, Resource.Id.label_entity_address);

            // The code label is cleared first because a recycled row still holds the previous
            // customer's code, which a null code would otherwise leave showing.
            customerCode.Text = string.Empty;
            object erpCode = _Items[position].CdErpCode;
            if (erpCode != null)
            {
                customerCode.Text = erpCode.ToString();
            }

            customerFullName.Text = _Items[position].FullName;
            customerAddress.Text = _Items[position].FullAddress;

            Color c = Color.Transparent;
            // The cast assumes the parent is a ListView. Rows other than the checked one are set
            // back to transparent, so a recycled row loses an old highlight.
            if (((ListView)parent).CheckedItemPosition == position)
            {
                c = new Color(Android.Support.V4.Content.ContextCompat.GetColor(_Context, Resource.Color.ColorPrimary));
            }
            convertView.SetBackgroundColor(c);

            return convertView;
        }

        public void UpdateItemsAndNotifyDataSetChanged(IEnumerable<EntityInfo> entityInfos)
        {
            // ToList builds a fresh list, so all current rows are replaced and later changes to
            // the caller's sequence are not seen.
            _Items = entityInfos.ToList();

            base.NotifyDataSetChanged();
        }

        public void AddItemsAndNotifyDataSetChanged(IEnumerable<EntityInfo> entityInfos)
        {
            // Appends to the current rows, so 20 rows plus a further 20 gives 40, in arrival
            // order.
            _Items.AddRange(entityInfos);

            base.NotifyDataSetChanged();
        }
    }
}
