/*
 * Shows search results for user list items, one field per row. The field shown is fixed at
 * construction by a UserListSearcherFields value. The list starts empty and is replaced wholesale
 * by UpdateItemsAndNotifyDataSetChanged, which copies the given sequence and tells the list to
 * redraw. GetView writes the chosen field as text. It paints the row with the selected-item colour
 * when the row is the parent ListView's checked position, and transparent otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Base;
using TaltaTor.Core.SQLNet;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Utils;

namespace ValvaRex.Adapters
{
    public class UserListSearcherItemListAdapter : BaseAdapter<UserListSearcherItem>
    {
        private AppForm _Context;

        private List<UserListSearcherItem> _Items;

        private UserListSearcherFields _SearchField;

        public UserListSearcherItemListAdapter(AppForm context, UserListSearcherFields searchField)
        {
            _Context = context;
            _SearchField = searchField;
            _Items = new List<UserListSearcherItem>();
        }

        public override UserListSearcherItem this[int position] => _Items[position];

        public override int Count => _Items.Count;

        public override long GetItemId(int position)
        {
            // Ids come from each item's RowId, so they follow the record rather than its position.
            return _Items[position].RowId;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                // Inflates only when no recycled view is supplied; the TextView is then fetched
                // through ViewHolder.Get on every call.
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.item_model_userlist_searcher, parent, false);
            }

            var txtSearchValue = (TextView)ViewHolder.Get<TextView>(convertView, Resource.Id.txtSearchValue);

            // A field value with no matching case falls to default and leaves the text as it was,
            // so a recycled row would keep its old text.
            switch (_SearchField)
            {
                case UserListSearcherFields.Code:
                    txtSearchValue.Text = _Items[position].UserListItemCode;
                    break;
                case UserListSearcherFields.Text1:
                    txtSearchValue.Text = _Items[position].Text1;
                    break;
                    case UserListSearcherFields.Text2:
                    txtSearchValue.Text = _Items[position].Text2;
                    break;
                    case UserListSearcherFields.Text3:
                    txtSearchValue.Text = _Items[position].Text3;
                    break;
                case UserListSearcherFields.Numeric1:
                    // Numeric and integer values are shown with plain ToString.
                    txtSearchValue.Text = _Items[position].Numeric1.ToString();
                    break;
                    case UserListSearcherFields.Numeric2:
                    txtSearchValue.Text = _Items[position].Numeric2.ToString();
                    break;
                    case UserListSearcherFields.Numeric3:
                    txtSearchValue.Text = _Items[position].Numeric3.ToString();
                    break;
                    case UserListSearcherFields.Integer1:
                    txtSearchValue.Text = _Items[position].Integer1.ToString();
                    break;
                    case UserListSearcherFields.Integer2:
                    txtSearchValue.Text = _Items[position].Integer2.ToString();
                    break;
                    case UserListSearcherFields.Integer3:
                    txtSearchValue.Text = _Items[position].Integer3.ToString();
                    break;
                case UserListSearcherFields.Date1:
                    // Dates use the general pattern "g", short date plus short time. A null date
                    // makes the text null through the ?. operator.
                    txtSearchValue.Text = _Items[position].Date1?.ToString("g");
                    break;
                    case UserListSearcherFields.Date2:
                    txtSearchValue.Text = _Items[position].Date2?.ToString("g");
                    break;
                    case UserListSearcherFields.Date3:
                    txtSearchValue.Text = _Items[position].Date3?.ToString("g");
                    break;
                case UserListSearcherFields.Bit1:
                    // A null bit counts as false. The chosen "True" or "False" string is then
                    // passed through translate for display.
                    txtSearchValue.Text = ((_Items[position].Bit1 ?? false) ? bool.TrueString : bool.FalseString).translate();
                    break;
                    case UserListSearcherFields.Bit2:
                    txtSearchValue.Text = ((_Items[position].Bit2 ?? false) ? bool.TrueString : bool.FalseString).translate();
                    break;
                    case UserListSearcherFields.Bit3:
                    txtSearchValue.Text = ((_Items[position].Bit3 ?? false) ? bool.TrueString : bool.FalseString).translate();
                    break;
                default:
                    break;
                
            }

            // The colour is set on every call, including transparent, so a recycled view that was
            // highlighted gets cleared.
            Color color = Color.Transparent;
            // The cast requires the parent to be a ListView; only the row at CheckedItemPosition
            // is highlighted.
            if (((ListView)parent).CheckedItemPosition == position)
            {
                color = new Color(ContextCompat.GetColor(_Context, Resource.Color.colorSelectedItem));
            }
            convertView.SetBackgroundColor(color);

            return convertView;
        }

        public void UpdateItemsAndNotifyDataSetChanged(IEnumerable<UserListSearcherItem> userListSearcherItems)
        {
            // ToList copies the sequence, so changes to the source reach the adapter only when
            // this is called again. NotifyDataSetChanged must follow so the list re-reads Count
            // and its rows.
            _Items = userListSearcherItems.ToList();
            NotifyDataSetChanged();
        }
    }
}
