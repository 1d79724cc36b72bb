/*
 * Delegate type for swipe handlers, taking a sender and plain EventArgs.
 */
namespace ValvaRex
{
    public delegate void SwipeEventHandler(object sender, System.EventArgs e);
}
