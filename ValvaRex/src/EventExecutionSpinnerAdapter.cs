/*
 * Extends StringAdapter to show event names in a spinner. The items are sorted once at
 * construction according to the device agenda setting, and entries that the setting locks are
 * disabled. A lookup from item text to a flag drives the locking; it is set through a constructor
 * or SetEventExecutionLookup. GetView asks IsItemLockedForConstraint about every row it draws. All
 * four public constructors funnel into the private one.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Plugin.Iconize;
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Settings.CustomSettings.CustomSettingValues;
using ValvaRex.Utils;

namespace ValvaRex
{
    /// <summary>
    /// Adapter for implementing EventExecution lists. 
    /// Implements logic for controling the exection constraints on a custom setting basis.
    /// </summary>
    public class EventExecutionSpinnerAdapter: StringAdapter
    {
        /// <summary>
        /// Keyed by item text and may be null. Under the two locking modes it must be set before
        /// any row is drawn, and it must hold a key for every item, because indexing a missing key
        /// throws.
        /// </summary>
        private Dictionary<string, bool> _EventExecutionLookup = null;
        private TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider _SettingsProvider;
        /// <summary>
        /// The int overloads cast to int?, so overloads without a size pass null and the base keeps
        /// the TextView's default size.
        /// </summary>
        public EventExecutionSpinnerAdapter(Context context, List<string> list, int textSize, Dictionary<string, bool> eventExecutionLookup, TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider settingsProvider) : this(context, list, (int?)textSize, eventExecutionLookup, settingsProvider) { }

        public EventExecutionSpinnerAdapter(Context context, List<string> list, int textSize, TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider settingsProvider) : this(context, list, textSize, null, settingsProvider) { }

        public EventExecutionSpinnerAdapter(Context context, List<string> list, Dictionary<string, bool> eventExecutionLookup, TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider settingsProvider) : this(context, list, null, eventExecutionLookup, settingsProvider) { }

        public EventExecutionSpinnerAdapter(Context context, List<string> list, TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider settingsProvider) : this(context, list, null, null, settingsProvider) { }

        private EventExecutionSpinnerAdapter(Context context, List<string> list, int? textSize, Dictionary<string, bool> eventExecutionLookup, TaltaTor.Core.CustomSettingsProviders.IDeviceAgendaSettingsProvider settingsProvider) : base(context, list, textSize)
        {
            _EventExecutionLookup = eventExecutionLookup;
            _SettingsProvider = settingsProvider;

            //Order the items now in case we are doing DoOnce by MO.  
            //There should be no need to reapply this for each getState call
            switch (_SettingsProvider.DeviceAgendaSettings.ObjectModeExecutionConstraint)
            {
                case AgendaObjectModeExecutionConstraint.NoConstraint:
                case AgendaObjectModeExecutionConstraint.AscendingConstraint: // DO_ONCE_BY_MO
                    _Items = _Items.OrderBy(s => s).ToList();
                    break;
                case AgendaObjectModeExecutionConstraint.DescendingConstraint: // DO_ONCE_GLIP
                    _Items = _Items.OrderByDescending(s => s).ToList();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Only swaps the lookup and does not notify the view; new lock states appear the next time
        /// rows are drawn.
        /// </summary>
        public  void SetEventExecutionLookup(Dictionary<string, bool> eventExecutionLookup)
        {
            _EventExecutionLookup = eventExecutionLookup;
        }

        /// <summary>
        /// Locks an item only in the two start-determining modes, and only when the item's own flag
        /// is true and some earlier item's flag is also true. With flags true, true, false,
        /// position 0 stays enabled because nothing precedes it, position 1 is locked, and position
        /// 2 stays enabled because its own flag is false. So the first flagged item in display
        /// order is always selectable.
        /// </summary>
        public bool IsItemLockedForConstraint(int position)
        {
            switch (_SettingsProvider.DeviceAgendaSettings.ObjectModeExecutionConstraint)
            {
                case AgendaObjectModeExecutionConstraint.AscendingConstraint: 
                case AgendaObjectModeExecutionConstraint.DescendingConstraint:
                    if (_EventExecutionLookup[_Items[position]])
                    {
                        bool lockItem = false;
                        // The scan continues after the first hit, but the result is the same as
                        // stopping there.
                        for (int p = position - 1; p >= 0; p--)
                        {
                            if (_EventExecutionLookup[_Items[p]])
                            { // then we need to lock it until all items above it are false
                                lockItem = true;
                            }
                        }

                        return lockItem;
                    }

                    break;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// Stored in the row's Tag so that recycled rows skip FindViewById; it derives from
        /// Java.Lang.Object because View.Tag takes a Java object.
        /// </summary>
        private class ViewHolder : Java.Lang.Object
        {
            private readonly TextView _GroupNameTextView;
            private readonly ImageView _ArrowImageView;

            public TextView GroupNameTextView
            {
                get
                {
                    return _GroupNameTextView;
                }
            }

            public ImageView ArrowImageView
            {
                get
                {
                    return _ArrowImageView;
                }
            }

            public ViewHolder(TextView groupNameTextView, ImageView arrowImageView)
            {
                _GroupNameTextView = groupNameTextView;
                _ArrowImageView = arrowImageView;
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView itemValueView;
            ImageView arrowView;
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.custom_event_exec_spinner_item, parent, false);
                itemValueView = convertView.FindViewById<TextView>(Resource.Id.EventItemValue);
                arrowView = convertView.FindViewById<ImageView>(Resource.Id.OtherIndicator);

                convertView.Tag = new ViewHolder(itemValueView, arrowView);
            }
            else
            {
                itemValueView = ((ViewHolder)convertView.Tag).GroupNameTextView;
                arrowView = ((ViewHolder)convertView.Tag).ArrowImageView;
            }

            itemValueView.Text = _Items[position];
            // A locked entry still shows its text but is drawn disabled.
            itemValueView.Enabled = !IsItemLockedForConstraint(position);

            return convertView;
        }
    }
}
