/*
 * Binds a list of Classification objects to an Android list. Each row shows the classification
 * code, or a translated placeholder when the code is null, above its categories. GetView inflates
 * a row layout only when no recycled view is supplied. It caches the two TextViews in a ViewHolder
 * stored in the view's Tag, so reused rows skip the lookups. The constructor stores the list it is
 * given rather than copying it, so Count and the indexer follow later changes to that list.
 */
namespace ValvaRex.Adapters
{
    using Android.Content;
    using Android.Views;
    using Android.Widget;
    using TaltaTor.Core.Base;
    using TaltaTor.Core.Business;
    using System;
    using System.Collections.Generic;

    public class ListCtlViewCategoriesAdapter : BaseAdapter<Classification>   
    {
        private Context _Context;
        private List<Classification> _Items;
        
        public ListCtlViewCategoriesAdapter(Context context, List<Classification> items)
        {
            _Context = context;
            _Items   = items;
        }

        public override Classification this[int position]
        {
            get
            {
                return _Items[position];
            }
        }

        private class ViewHolder: Java.Lang.Object
        {
            private TextView _txtClassification;
            public TextView txtClassification => _txtClassification;

            private TextView _txtCategories;
            public TextView txtCategories => _txtCategories;

            public ViewHolder(TextView txtClassification, TextView txtCategories)
            {
                _txtClassification = txtClassification;
                _txtCategories = txtCategories;
            }
        }       

        public override int Count => _Items.Count;

        /// <summary>
        /// Every position reports the same id, long.MinValue, so ids do not tell rows apart.
        /// </summary>
        public override long GetItemId(int position)
        {
            return long.MinValue;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView txtClassification, txtCategories;

            if (convertView == null)
            {
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.fragment_item_category_listctlview, parent, false);

                txtClassification = convertView.FindViewById<TextView>(Resource.Id.txtClassification);
                txtCategories = convertView.FindViewById<TextView>(Resource.Id.txtCategories);
                convertView.Tag = new ViewHolder(txtClassification, txtCategories);
            }
            else
            {
                // Reuse relies on the Tag set in the branch above; a recycled view whose Tag is
                // not a ViewHolder would leave tag null here.
                ViewHolder tag = convertView.Tag as ViewHolder;
                txtClassification = tag.txtClassification;
                txtCategories = tag.txtCategories;
            }         

            txtClassification.Text = _Items[position].CdClassification ?? App.Instance.Lang.GetTranslation("No classification");


            // Each category becomes "code - description" followed by a newline. For example,
            // categories A/first and B/second give "A - first", newline, "B - second", newline.
            // TrimEnd then strips the trailing newline characters.
            string categoriesText = string.Empty;
            _Items[position].Categories.ForEach(cat =>
            {
                categoriesText += cat.CdCategory + " - " + cat.TxDescription + Environment.NewLine;
            });
            categoriesText = categoriesText.TrimEnd(Environment.NewLine.ToCharArray());

            txtCategories.Text = categoriesText;

            return convertView;
        } 
    }   
}
