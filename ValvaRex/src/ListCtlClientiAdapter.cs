/*
 * Shows customers as rows with their ERP code as the title and their full name as the detail,
 * reusing recycled rows through a holder. Tapping a row's forward image raises ItemClick with the
 * row position as sender. UpdateListItem schedules the data swap and the refresh on the UI
 * thread of the activity passed as context.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using TaltaTor.Core.Business;
using Android.Content.Res;
using Android.Util;

namespace ValvaRex
{
    public class ListCtlClientiAdapter : BaseAdapter<EntityInfo>
    {
        public EventHandler ItemClick;

        Context context;

        #region Filter
        List<EntityInfo> _originalData = new List<EntityInfo>();
        #endregion

        List<EntityInfo> items = new List<EntityInfo>();

        public ListCtlClientiAdapter(Context context)
        {
            this.context = context;
        }

        public ListCtlClientiAdapter(Context context, List<EntityInfo> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// The context must be an Activity, or the cast throws InvalidCastException. Both fields
        /// are set to the same list on the UI thread just before the refresh, so callers on other
        /// threads can use this and the list view never sees the count change unannounced.
        /// </summary>
        public void UpdateListItem(List<EntityInfo> updatedList)
        {
            ((Activity)this.context).RunOnUiThread(() =>
            {
                this.items = updatedList;
                this._originalData = updatedList;
                //END DATA UPDATE
                this.NotifyDataSetChanged();
            });
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        public override EntityInfo this[int position]
        {
            get
            {
                return items[position];
            }
        }
        /// <summary>
        /// Every row gets the same id, so callers go by position.
        /// </summary>
        public override long GetItemId(int position)
        {
            return long.MinValue;
        }

        #region "Helpers"
        class ViewHolder : Java.Lang.Object
        {
            public readonly TextView TitleView;
            public readonly TextView DetailView;
            public readonly ImageView AvantiImage;

            public ViewHolder(TextView TitleView, TextView DetailView, ImageView AvantiImage)
            {
                this.TitleView = TitleView;
                this.DetailView = DetailView;
                this.AvantiImage = AvantiImage;
            }
        }
        #endregion

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView Title;
            TextView Detail;
            ImageView ImgAvanti;
            if (convertView == null)
            {
                // With no recycled row, Zrx_ClientiCell is inflated and the click handler is
                // attached once; the handler reads the position from the Tag at tap time.
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.Zrx_ClientiCell, parent, false);
                Title = convertView.FindViewById<TextView>(Resource.Id.txtTitle);
                Detail = convertView.FindViewById<TextView>(Resource.Id.txtDetail);
                ImgAvanti = convertView.FindViewById<ImageView>(Resource.Id.imgAvanti);
                ImgAvanti.Click += (sender, e) =>
                {
                    // Raises ItemClick with the boxed position as sender and null event args.
                    ItemClick((int)(sender as ImageView).Tag, null);
                };

                convertView.Tag = new ViewHolder(Title, Detail, ImgAvanti);


            }
            else
            {
                var holder = (ListCtlClientiAdapter.ViewHolder)convertView.Tag;
                Title = holder.TitleView;
                Detail = holder.DetailView;
                ImgAvanti = holder.AvantiImage;
            }

            // Updated on every bind so a recycled row reports its current position.
            ImgAvanti.Tag = position;

            // Cleared first so a recycled row never keeps the previous customer's code when this
            // one has none; a non-null code is shown through ToString.
            Title.Text = string.Empty;
            object code = items[position].CdErpCode;
            if (code != null)
                Title.Text = code.ToString();
            Detail.Text = items[position].FullName;

            return convertView;
        }

        public void AddItem(EntityInfo bo)
        {
            // Changes only the backing list; the view updates after NotifyDataSetChanged or
            // UpdateListItem.
            items.Add(bo);

        }
        public void RemoveItem(EntityInfo bo)
        {
            // Removes the first entry equal to bo, if there is one, without refreshing the view.
            items.Remove(bo);
        }
    }
}
