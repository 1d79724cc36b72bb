/*
 * Delegate type for handlers receiving a sender and ActionBarDrawerEventArgs.
 */
using Android.Support.V7.App;
using ValvaRex.CustomControls;

namespace ValvaRex
{
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
