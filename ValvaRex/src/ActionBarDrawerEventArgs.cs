/*
 * Bundles the drawer view, its slide offset and its new state for drawer callbacks.
 */
using System;
using Android.Views;
namespace ValvaRex
{
    public class ActionBarDrawerEventArgs : EventArgs
    {
        public View DrawerView { get; set; }

        public float SlideOffset { get; set; }

        public int NewState { get; set; }
    }
}
