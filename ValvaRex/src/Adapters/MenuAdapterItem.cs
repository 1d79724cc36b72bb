/*
 * Defines a small event-args pair of view and position, and a tree adapter that shows
 * AdditionalData entries as indented rows. The adapter relies on TreeViewBaseAdapter for
 * GetAdapterItem, GetTreeItem, IsLeafElement and GetAncestorsCount, and does only the rendering.
 * It picks an expand or collapse icon from the node's state, writes the name in bold followed by
 * the value, and shifts the icon right by nesting depth.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Plugin.Iconize;
using ValvaRex.CustomControls;
using ValvaRex.Enums.CommonTypes;

namespace ValvaRex.Adapters
{

    public class ListViewEventArgs
    {
        public View ConverView { get; set; }
        public int Position { get; set; }
    }

    public class ListCtlViewAdditionalDataAdapter : TreeViewBaseAdapter<Enums.Model.Xml.AdditionalData.Entry>
    {

        private Context _Context;

        public ListCtlViewAdditionalDataAdapter(Context context, IList<Enums.Model.Xml.AdditionalData.Entry> list) : base(list)
        {
            _Context = context;
        }

        private class ViewHolder : Java.Lang.Object
        {
            private ImageView _imgExpanded;
            public ImageView imgExpanded => _imgExpanded;

            private TextView _txtNode;
            public TextView txtNode => _txtNode;

            public ViewHolder(ImageView imgExpanded, TextView txtNode)
            {
                _imgExpanded = imgExpanded;
                _txtNode = txtNode;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ImageView imgExpanded;
            TextView txtNode;

            Enums.Model.Xml.AdditionalData.Entry adapterItem = GetAdapterItem(position);

            if (convertView == null)
            {
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.listctl_fileviewer_tree, parent, false);

                imgExpanded = convertView.FindViewById<ImageView>(Resource.Id.imgExpanded);
                txtNode = convertView.FindViewById<TextView>(Resource.Id.txtNode);
                convertView.Tag = new ViewHolder(imgExpanded, txtNode);
            }
            else
            {
                ViewHolder tag = convertView.Tag as ViewHolder;
                imgExpanded = tag.imgExpanded;
                txtNode = tag.txtNode;
            }

            // Leaf rows hide the icon with Invisible rather than Gone, so it still takes up its
            // space in the layout.
            if (IsLeafElement(position))
            {
                imgExpanded.Visibility = ViewStates.Invisible;
            }
            else
            {
                if (GetTreeItem(position).IsExpanded)
                    imgExpanded.SetImageResource(Resource.Drawable.icons8_remove_128px);
                else
                    imgExpanded.SetImageResource(Resource.Drawable.icons8_add_128px);

                // Visible is set again here because a recycled view may come from a leaf row that
                // hid the icon.
                imgExpanded.Visibility = ViewStates.Visible;
            }

            // For example, Name "Size" and Value "10" render as a bold "Size" followed by " - 10".
            // A null or empty Value leaves only the bold name.
            string  nodeTxt = "<b>" + adapterItem.Name + "</b>";
            if (!string.IsNullOrEmpty(adapterItem.Value))
                nodeTxt += " - " + adapterItem.Value;
            txtNode.TextFormatted = Android.Text.Html.FromHtml(nodeTxt);

            //Set Node Margin
            float margin = GraphicUtility.ConvertDipToPixels(3);
            // New LayoutParams are built from the current ones on each call, so SetMargins
            // replaces a recycled view's indentation instead of adding to it.
            RelativeLayout.LayoutParams paramns = new RelativeLayout.LayoutParams(imgExpanded.LayoutParameters);
            // The left margin is 3dp plus 10dp per ancestor. A node with two ancestors gets 3 + 20
            // = 23dp, each part converted to pixels. Top and bottom margins get 3dp.
            paramns.SetMargins((int)(margin + GraphicUtility.ConvertDipToPixels(GetAncestorsCount(position) * 10)), (int)margin, 0, (int)margin);
            imgExpanded.LayoutParameters = paramns;

            return convertView;
        }
    }
}
