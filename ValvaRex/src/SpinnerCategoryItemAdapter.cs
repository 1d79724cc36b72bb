/*
 * Backs a spinner with code/description pairs held in an OrderedDictionary, so each list position
 * maps both to a description shown to the user and to the code behind it. The populated
 * constructor sorts the pairs by description. GetPositionFromKey and GetCode convert between codes
 * and positions in that sorted order. GetView builds a plain text view whose colour marks the
 * read-only state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Graphics;

namespace ValvaRex
{
    /// <summary>
    /// Spinner Category item adapter.
    /// </summary>
    public class SpinnerCategoryItemAdapter : BaseAdapter<string>
    {
        private readonly OrderedDictionary _Items;
        private readonly Context _Context;

        /// <summary>
        /// Only the second constructor sets this flag; the parameterless one leaves it false and
        /// starts with no items.
        /// </summary>
        private bool _IsReadonly;

        /// <summary>
        /// Constructor of <see cref="SpinnerCategoryItemAdapter"/>
        /// </summary>
        /// <param name="ctx"></param>
        public SpinnerCategoryItemAdapter(Context ctx)
        {
            _Context = ctx;
            _Items = new OrderedDictionary();
        }

        public SpinnerCategoryItemAdapter(Context ctx, IReadOnlyDictionary<string, string> codeDescriptions, bool isReadonly)
        {
            _Context = ctx;

            _Items = new OrderedDictionary();
            _IsReadonly = isReadonly;

            // OrderBy is stable, so descriptions that compare equal keep the source dictionary's
            // enumeration order.
            codeDescriptions
                .OrderBy(k => k.Value)
                .ToList()
                .ForEach(k => _Items.Add(k.Key, k.Value));
        }


        /// <summary>
        /// Get the position of the desired index from the provided string value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int? GetPositionFromKey(string value)
        {
            for (int i = 0; i < _Items.Count; i++)
            {
                var key = _Items.Cast<DictionaryEntry>().ElementAt(i).Key as string;

                // String == compares ordinally and case-sensitively, so codes must match exactly.
                if (key == value)
                {
                    return i;
                }
            }

            // null, not -1, signals an unknown code.
            return null;
        }

        public string GetCode(int position)
        {
            // The position is read in sorted order; an out-of-range position makes ElementAt
            // throw.
            return _Items.Cast<DictionaryEntry>().ElementAt(position).Key as string;
        }

        /// <summary>
        /// Get ItemId
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override long GetItemId(int position) { return Int64.MinValue; }

        /// <summary>
        /// Get View
        /// </summary>
        /// <param name="position"></param>
        /// <param name="convertView"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new view is created on every call and convertView is ignored, so no recycling
            // takes place.
            TextView item = new TextView(_Context);
            // Indexing the OrderedDictionary by an int returns the value, here the description, at
            // that position.
            var v = _Items[position] as string;
            item.Text = v ?? string.Empty;

            item.SetTextSize(Android.Util.ComplexUnitType.Sp, 20);

            if (_IsReadonly)
            {
                item.SetTextColor(Color.Gray);
            }
            else
            {
                item.SetTextColor(Color.Black);
            }

            return item;
        }

        /// <summary>
        /// Get Count
        /// </summary>
        public override int Count
        {
            get { return _Items.Count; }
        }

        public override string this[int index]
        {
            get { return _Items[index] as string; }
        }

    }
}
