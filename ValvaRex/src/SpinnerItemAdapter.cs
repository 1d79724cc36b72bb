/*
 * Feeds a spinner from code/description pairs kept in insertion order. Descriptions are displayed,
 * while callers map between positions and codes. The second constructor uses each description as
 * its own code. Rows are plain 20sp text views, grey when the adapter is read-only.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace ValvaRex
{
    public class SpinnerItemAdapter : BaseAdapter<string>
    {
        // A list which we will populate our spinner
        OrderedDictionary _Items;
        // Required for using the View methods
        Context _Context;
        bool _IsReadonly;

        /// <summary>
        /// Populates the Spinner with codes and their descriptions
        /// </summary>
        /// <param name="ctx">The Context</param>
        public SpinnerItemAdapter(Context ctx, IReadOnlyDictionary<string,string> codeDescriptions, bool isReadonly)
        {
            _Context = ctx;
            _Items = new OrderedDictionary();
            _IsReadonly = isReadonly;
            // OrderedDictionary.Add throws ArgumentException on a repeated key, so codes must be
            // unique; the insertion order here fixes each item's position.
            codeDescriptions.ToList().ForEach(k => _Items.Add(k.Key, k.Value));
        }

        /// <summary>
        /// Populates the Spinner with descriptions used as their own codes
        /// </summary>
        /// <param name="ctx">The Context</param>
        public SpinnerItemAdapter(Context ctx, IReadOnlyList<string> descriptions, bool isReadonly)
        {
            _Context = ctx;
            _Items = new OrderedDictionary();
            _IsReadonly = isReadonly;
            foreach (var c in descriptions)
            {
                // Each description is its own key, so repeated descriptions throw on Add.
                _Items.Add(c, c);
            }
        }

        /// <summary>
        /// Walks the entries in order and returns the position of the first key equal to value,
        /// using ordinal string equality. Returns null when no key matches, for example on an empty
        /// adapter.
        /// </summary>
        public int? GetPositionFromKey(string value)
        {
            for (int index = 0; index < _Items.Count; index++)
            {
                if ((_Items.Cast<DictionaryEntry>().ElementAt(index).Key as string) == value)
                {
                    return index;
                }
            }
            return null;
        }

        public string GetCode(int position)
        {
            // Position must lie in 0..Count-1; otherwise ElementAt throws
            // ArgumentOutOfRangeException.
            return _Items.Cast<DictionaryEntry>().ElementAt(position).Key as string;
        }

        /// <summary>
        /// Number of given Items
        /// </summary>
        public override int Count
        {
            get { return _Items.Count; }
        }

        /// <summary>
        /// Gets the value string of a certain slot in the Spinner
        /// </summary>
        /// <param name="position">The slot position</param>
        public override string this[int position]
        {
            // The int indexer of OrderedDictionary returns the value stored at that position,
            // which is the description, not the code.
            get { return _Items[position] as string; }
        }

        /// <summary>
        /// Since we are not using Id column, we just leave as nothing.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override long GetItemId(int position)
        {
            return long.MinValue;
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            // A new TextView is built on every call, and convertView is not reused.
            var txt = new TextView(_Context);
            var item = _Items[position] as string;
            // A null description shows as empty text.
            txt.Text =item == null ? string.Empty : item;
            txt.SetTextSize(ComplexUnitType.Sp, 20);
            if (_IsReadonly)
            {
                txt.SetTextColor(Color.Gray);
            }
            else
            {
                txt.SetTextColor(Color.Black);
            }
            return txt;
        }
    }
}
