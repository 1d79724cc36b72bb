/*
 * Shows a list of strings as plain TextViews, optionally at a fixed size in dip. It is also the
 * base for the event spinner adapter, which reuses the protected list, text size and context.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValvaRex
{
    /// <summary>Base adapter for representing list of string items.</summary>
    public class StringAdapter : BaseAdapter<string>
    {
        protected List<string> _Items = null;
        protected int? _TextSize;
        protected Context _Context;

        public StringAdapter(Context context, List<string> list, int textSize) : this(context, list, (int?)textSize) { }

        public StringAdapter(Context context, List<string> list) : this(context, list, null) { }

        protected StringAdapter(Context context, List<string> list, int? textSize)
        {
            _Context = context;
            // The list is kept by reference, so later edits to it by the caller change what is
            // shown after the next redraw.
            _Items = list;
            _TextSize = textSize;
        }

        public void UpdateListItem(List<string> updatedList)
        {
            // Swaps the list and then notifies, so the view redraws from the new items.
            _Items = updatedList;

            NotifyDataSetChanged();
        }

        public List<string> GetItems()
        {
            return _Items;
        }

        public override string this[int position] { get { return _Items[position]; } }

        public override int Count { get { return _Items.Count(); } }

        /// <summary>
        /// Every item reports the same id, so ids cannot tell items apart and callers must work by
        /// position.
        /// </summary>
        public override long GetItemId(int position) { return long.MinValue; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new TextView is built on every call and convertView is never reused.
            TextView lblView = new TextView(_Context);
            lblView.Text = _Items[position];
            // A null size leaves the TextView's default text size.
            if (_TextSize != null)
            {
                lblView.SetTextSize(ComplexUnitType.Dip, _TextSize.Value);
            }
            return lblView;
        }
    }
}
