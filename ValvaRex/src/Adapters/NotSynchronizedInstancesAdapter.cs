/*
 * Lists pairs of a text and a count, each rendered as a single TextView reading "text: count".
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ValvaRex.Adapters
{

    public class NotSynchronizedInstancesAdapter : BaseAdapter<ValueTuple<string, int>>
    {
        private readonly List<ValueTuple<string, int>> _Items;

        private readonly Context _Context;

        public NotSynchronizedInstancesAdapter(List<ValueTuple<string, int>> items, Context context)
        {
            _Items = items;
            _Context = context;
        }

        public override ValueTuple<string, int> this[int position] => _Items[position];

        public override int Count => _Items.Count;

        public override long GetItemId(int position)
        {
            // Ids are simply the row positions.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new TextView is built on every call and convertView is ignored, so rows are never
            // recycled. Padding is 5px on left, top and right, and the text size is 17sp.
            TextView retView = new TextView(_Context);

            retView.SetPadding(5, 5, 5, 0);
            retView.SetTextSize(ComplexUnitType.Sp, 17);

            retView.Text = $"{_Items[position].Item1}: {_Items[position].Item2}";
            return retView;
        }
    }
}
