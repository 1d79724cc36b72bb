/*
 * Binds process instances into rows showing start date and time, a compiled title and the last
 * step. Rows are coloured green when the instance is closed and red otherwise. When an instance
 * names a first customer, its row uses a second layout that also shows the customer description
 * and, if present, the address. Each GetView call inflates a fresh row, and the archive image
 * raises OpenMenu with the row's position.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using TaltaTor.Core.Business;
using Android.Graphics;
using TaltaTor.Core;
using TitleBuilder = TaltaTor.Core.TitleBuilder;
using static Android.Views.View;
using static Android.Widget.AdapterView;

namespace ValvaRex
{
    public class ListCtlInstanceAdapter : BaseAdapter<InstanceInfoCustomer>
    {
        Context context;
        List<InstanceInfoCustomer> items = new List<InstanceInfoCustomer>();

        public EventHandler<ItemLongClickEventArgs> OpenMenu; //Allow instances list adapter fire click events
        public EventHandler ItemClick; //Allow instances list adapter fire click events

        public ListCtlInstanceAdapter(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Keeps the given list itself and asks the list view to rebind all rows.
        /// </summary>
        public void UpdateListItem(List<InstanceInfoCustomer> updatedList)
        {
            items = updatedList;
            this.NotifyDataSetChanged();
        }

        public override int Count
        {
            get
            {
                return items.Count;
            }
        }

        public override InstanceInfoCustomer this[int position]
        {
            get { return items[position]; }
        }

        /// <summary>
        /// All rows share one id; the OpenMenu arguments pass this same value along with the
        /// position.
        /// </summary>
        public override long GetItemId(int position)
        {
            return long.MinValue;
        }

        #region "Helpers"
        class ViewHolder : Java.Lang.Object
        {
            public TextView TxtDate { get; set; }
            public TextView TxtTime { get; set; }
            public TextView TxtModel { get; set; }
            public TextView TxtStep { get; set; }
            public ImageView ArchiveImage { get; set; }

            public ViewHolder(TextView txtDate, TextView txtTime, TextView txtModel, TextView txtStep, ImageView archiveImage)
            {
                this.TxtDate = txtDate;
                this.TxtTime = txtTime;
                this.TxtModel = txtModel;
                this.TxtStep = txtStep;
                this.ArchiveImage = archiveImage;
            }
        }

        #endregion

        #region "Implementation of abstract class"

        /// <summary>
        /// convertView is never reused and a new row is inflated on each call. This keeps the
        /// layout matched to whether the instance has customer text, and gives the archive image
        /// exactly one Click handler.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var insInf = items[position];

            // An empty or null FirstCustomerDescription selects the plain cell. Otherwise
            // Zrx_Instance_cell2 is used, which holds the extra customer views read below.
            if (string.IsNullOrEmpty(insInf.FirstCustomerDescription))
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.Zrx_Instance_cell, parent, false);
            }
            else
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.Zrx_Instance_cell2, parent, false);
            }
            // Both layouts must define these ids, since they are looked up whichever layout was
            // chosen. DtBegin is later shown with the current culture's short date ("d") and short
            // time ("t") patterns.
            var txtDate = convertView.FindViewById<TextView>(Resource.Id.zrx_icell_teDate);
            var txtTime = convertView.FindViewById<TextView>(Resource.Id.zrx_icell_teTime);
            var txtModel = convertView.FindViewById<TextView>(Resource.Id.zrx_icell_txtModel);
            var txtStep = convertView.FindViewById<TextView>(Resource.Id.zrx_icell_teStep);
            var archiveImage = convertView.FindViewById<ImageView>(Resource.Id.zrx_icell_archive);

            txtModel.Text = TitleBuilder.InstanceTitleBuilder.GetCompiledTitle(insInf);
            txtDate.Text = insInf.DtBegin.ToString("d");
            txtTime.Text = insInf.DtBegin.ToString("t");
            txtStep.Text = insInf.TxLast;
            // The tap handler reads the position back from this Tag.
            archiveImage.Tag = position;
            archiveImage.Click += (sender, e) =>
            {
                int _position = (int)((ImageView)sender).Tag;
                // The position is sent both as the sender and inside ItemLongClickEventArgs. The
                // arguments are marked handled, with no parent view, this row as the view and the
                // shared id.
                OpenMenu((int)(sender as ImageView).Tag, new ItemLongClickEventArgs(true, null, convertView, _position, GetItemId(position)));
            };

            // Same test as the layout choice, so the customer views looked up here exist in this
            // branch.
            if (!string.IsNullOrEmpty(insInf.FirstCustomerDescription))
            {
                var entityDescrTextView = convertView.FindViewById<TextView>(Resource.Id.zrx_icell_entityDescr);
                var entityAddrTextView = convertView.FindViewById<TextView>(Resource.Id.zrx_icell_entityAddr);

                entityDescrTextView.Text = insInf.FirstCustomerDescription;

                // The status check is an exact, case-sensitive match on "CLOSED"; any other value,
                // null included, counts as open and paints red.
                if (insInf.CdStatus == "CLOSED")
                {
                    entityDescrTextView.SetTextColor(Color.Green);
                    entityAddrTextView.SetTextColor(Color.Green);
                }
                else
                {
                    entityDescrTextView.SetTextColor(Color.Red);
                    entityAddrTextView.SetTextColor(Color.Red);
                }


                // An empty address is hidden with Gone so the row reserves no space for it;
                // otherwise the address is shown and filled.
                if (String.IsNullOrEmpty(insInf.FirstCustomerCompleteAddress))
                {
                    entityAddrTextView.Visibility = ViewStates.Gone;
                }
                else
                {
                    entityAddrTextView.Visibility = ViewStates.Visible;
                    entityAddrTextView.Text = insInf.FirstCustomerCompleteAddress;
                }
            }

            // The four common texts use the same green/red rule as the customer lines.
            if (insInf.CdStatus == "CLOSED")
            {
                txtDate.SetTextColor(Color.Green);
                txtTime.SetTextColor(Color.Green);
                txtModel.SetTextColor(Color.Green);
                txtStep.SetTextColor(Color.Green);
            }
            else
            {
                txtDate.SetTextColor(Color.Red);
                txtTime.SetTextColor(Color.Red);
                txtModel.SetTextColor(Color.Red);
                txtStep.SetTextColor(Color.Red);
            }
            return convertView;
        }

        #endregion

    }
}
