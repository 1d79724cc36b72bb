/*
 * Binds a list of workflow entries, each either a model group or a single model, into recycled
 * rows showing a round icon, a title and a menu button. GetView reads each entry's IsGroup flag to
 * decide how to cast its Item, which fallback icon to use and whether the menu button shows. Icons
 * are byte arrays loaded through Glide with caching turned off. Because of that, each recycled row
 * remembers the bytes it last displayed and skips the load when the new entry carries identical
 * bytes. Menu taps go out through the OpenMenu handler, with the row position as sender.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using TaltaTor.Core.Business;
using Android.Content.Res;
using Java.Lang;
using Android.Util;
using Refractored.Controls;
using Com.Bumptech.Glide;

namespace ValvaRex
{
    public class ListCtlAdapter : BaseAdapter<ModelListItem>
    {
        Context context;
        List<ModelListItem> items = new List<ModelListItem>();
        string titleField;
        bool forModels;

        public EventHandler OpenMenu; //Allow instances list adapter fire click events
        public EventHandler ItemClick; //Allow instances list adapter fire click events

        public ListCtlAdapter(Context context)
        {
            this.context = context;
        }
        public ListCtlAdapter(Context context, string TitleField, bool forModels = false)
        {
            this.context = context; this.titleField = TitleField;
            this.forModels = forModels;
        }
        public ListCtlAdapter(Context context, string TitleField, string DetailField)
        {
            this.context = context;
            this.titleField = TitleField;
        }

        public ListCtlAdapter(Context context, List<ModelListItem> items, string TitleField, string DetailField)
        {
            this.context = context;
            this.items = items;
            this.titleField = TitleField;
        }

        /// <summary>
        /// Keeps the passed list itself rather than a copy, so later changes the caller makes to it
        /// show up after the next notify. NotifyDataSetChanged makes the list view rebind every
        /// visible row.
        /// </summary>
        public void UpdateListItem(List<ModelListItem> updatedList)
        {
            this.items = updatedList;
            this.NotifyDataSetChanged();
        }

        public void SetBObjectFieldToShow(string TitleField, string DetailField)
        {
            this.titleField = TitleField;

        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }
        public override ModelListItem this[int position]
        {
            get
            {
                return items[position];
            }
        }
        /// <summary>
        /// Every row reports the same id, so callers identify rows by position, which is also what
        /// the menu button's Tag carries.
        /// </summary>
        public override long GetItemId(int position)
        {
            return long.MinValue;
        }

        /// <summary>
        /// Attached to each inflated row through its Tag so that recycled rows skip the
        /// FindViewById lookups. It derives from Java.Lang.Object because View.Tag holds a Java
        /// object.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            public readonly TextView TitleView;
            public readonly ImageView OpenMenu;
            public readonly Refractored.Controls.CircleImageView ItemImageView;
            /// <summary>
            /// Icon bytes last loaded into this row's image, or null when the row shows a fallback
            /// drawable. They are compared against the next bound entry so the same picture is not
            /// loaded again.
            /// </summary>
            public byte[] ImageContent { get; set; }

            public ViewHolder(TextView TitleView, TextView DetailView, ImageView OpenMenu, CircleImageView itemIcon)
            {
                this.TitleView = TitleView;
                this.OpenMenu = OpenMenu;
                ItemImageView = itemIcon;
            }

            public ViewHolder(TextView TitleView, ImageView ArchiveImage, CircleImageView itemIcon)
            {
                this.TitleView = TitleView;
                this.OpenMenu = ArchiveImage;
                ItemImageView = itemIcon;
            }

            public ViewHolder(TextView TitleView, TextView DetailView, CircleImageView itemIcon)
            {
                this.TitleView = TitleView;
                ItemImageView = itemIcon;
            }
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {



            TextView Title;
            ImageView ImgMenu;
            CircleImageView ImgIcon = null;
            // A null convertView means no row is available for reuse, so a cell_instance layout is
            // inflated and its views are looked up once.
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.cell_instance, parent, false);


                Title = convertView.FindViewById<TextView>(Resource.Id.txtTitle);
                ImgMenu = convertView.FindViewById<ImageView>(Resource.Id.menu_option);
                ImgIcon = convertView.FindViewById<CircleImageView>(Resource.Id.imgIcon);
                // The handler is attached only once per inflated row and reads the position from
                // the sender's Tag at tap time, so after recycling it reports the row currently
                // shown.
                ImgMenu.Click += (sender, e) =>
                {
                    OpenMenu((int)(sender as ImageView).Tag, new EventArgs());
                };

                if (items[position].IsGroup)
                {
                    ImgMenu.Visibility = ViewStates.Invisible;
                }

                // Uses the constructor that stores the menu image in OpenMenu. ImageContent starts
                // null, so the first bind of this row always loads its icon.
                convertView.Tag = new ViewHolder(Title, ImgMenu, ImgIcon);

            }
            else
            {
                // This is a recycled row. Its views come from the holder, including the
                // ImageContent left by whichever entry the row showed last.
                var holder = (ListCtlAdapter.ViewHolder)convertView.Tag;
                Title = holder.TitleView;
                ImgMenu = holder.OpenMenu;
                ImgIcon = holder.ItemImageView;
            }

            // Refreshed on every bind so the click handler above sees this row's current position.
            ImgMenu.Tag = position;


            // Visibility is set both ways because a recycled row may have belonged to the other
            // kind of entry; groups never show the menu.
            if (items[position].IsGroup)
            {
                ImgMenu.Visibility = ViewStates.Invisible;
            }
            else
            {
                ImgMenu.Visibility = ViewStates.Visible;
            }


            if (items[position].IsGroup)
            {
                // Three icon cases follow, shared by groups and models: the new bytes differ from
                // the remembered ones, the row has nothing remembered, or the entry has no icon.
                if (items[position].Icon != null
                    && ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent != null)
                {
                    // SequenceEqual compares content, not references. For example, a row last
                    // showing bytes {1,2,3} that is bound to a different array also holding
                    // {1,2,3} loads nothing.
                    if (!((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent.SequenceEqual(items[position].Icon))
                    {
                        // Disk and memory caching are switched off, so every load decodes the
                        // bytes again; the remembered ImageContent is what prevents repeated work.
                        Glide.With(context)
                                            .Load(items[position].Icon)
                                            .Apply(new Com.Bumptech.Glide.Request.RequestOptions()
                                                    .DontAnimate()
                                                    .DontTransform()
                                            )
                                            .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                                            .Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true))
                                            .Into(ImgIcon);
                        ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent = items[position].Icon;
                    }
                }
                else if (items[position].Icon != null
                    && ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent == null)
                {
                    // Same load as above, for a row whose holder has no remembered bytes, such as
                    // a fresh row or one that last showed a fallback drawable.
                    Glide.With(context)
                                                    .Load(items[position].Icon)
                                                    .Apply(new Com.Bumptech.Glide.Request.RequestOptions()
                                                            .DontAnimate()
                                                            .DontTransform()
                                                    )
                                                    .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                                                    .Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true))
                                                    .Into(ImgIcon);
                    ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent = items[position].Icon;
                }
                else if (items[position].Icon == null)
                {
                    // A group without an icon gets the technician drawable. Clearing ImageContent
                    // makes the next entry with real bytes take the load branch instead of
                    // comparing against stale bytes.
                    Glide.With(context)
                                            .Load(Resource.Drawable.technician_icon)
                                            .Into(ImgIcon);
                    ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent = null;
                }

                // Group entries must carry a ModelsGroupInfo in Item; any other type makes this
                // cast throw InvalidCastException.
                var GrpItem = (ModelsGroupInfo)items[position].Item;

                Title.Text = GrpItem.DsModelGroupName;

            }
            else
            {


                // Model rows follow the same three icon cases, differing only in the fallback
                // drawable.
                if (items[position].Icon != null
                    && ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent != null)
                {
                    if (!((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent.SequenceEqual(items[position].Icon))
                    {
                        Glide.With(context)
                                            .Load(items[position].Icon)
                                            .Apply(new Com.Bumptech.Glide.Request.RequestOptions()
                                                    .DontAnimate()
                                                    .DontTransform()
                                            )
                                            .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                                            .Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true))
                                            .Into(ImgIcon);
                        ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent = items[position].Icon;
                    }
                }
                else if (items[position].Icon != null
                    && ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent == null)
                {
                    Glide.With(context)
                                                    .Load(items[position].Icon)
                                                    .Apply(new Com.Bumptech.Glide.Request.RequestOptions()
                                                            .DontAnimate()
                                                            .DontTransform()
                                                    )
                                                    .Apply(Com.Bumptech.Glide.Request.RequestOptions.DiskCacheStrategyOf(Com.Bumptech.Glide.Load.Engine.DiskCacheStrategy.None))
                                                    .Apply(Com.Bumptech.Glide.Request.RequestOptions.SkipMemoryCacheOf(true))
                                                    .Into(ImgIcon);
                    ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent = items[position].Icon;
                }
                else if (items[position].Icon == null)
                {
                    Glide.With(context)
                                            .Load(Resource.Drawable.menu_model_icon)
                                            .Into(ImgIcon);
                    ((ListCtlAdapter.ViewHolder)convertView.Tag).ImageContent = null;
                }

                // Non-group entries must carry a ModelInfo in Item, and their title comes from
                // DsTitle.
                var ModelItem = (ModelInfo)items[position].Item;

                Title.Text = ModelItem.DsTitle;

            }
            return convertView;
        }

        /// <summary>
        /// Changes only the backing list; visible rows reflect it after NotifyDataSetChanged or
        /// UpdateListItem.
        /// </summary>
        public void AddItem(ModelListItem bo)
        {
            items.Add(bo);

        }
        /// <summary>
        /// Removes the first entry that the list's Equals check matches to bo, and does nothing if
        /// none matches; the view is not refreshed here.
        /// </summary>
        public void RemoveItem(ModelListItem bo)
        {
            items.Remove(bo);
        }
    }
}
