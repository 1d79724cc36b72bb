using System;
using Android.Views;
using Android.Widget;

namespace ValvaRex.Utils
{
    /// <summary>
    /// ListView extensions for getting a row view by adapter position.
    /// </summary>
    public static class ListViewUtility
    {
        /// <summary>
        /// pos is an adapter position; a view is returned for rows on and off screen.
        /// </summary>
        public static View GetViewAtPosition(this ListView listView, int pos)
        {
            // Index of first visible view
            int FirstListItemPosition = listView.FirstVisiblePosition;
            // Index of the last visible view
            int LastListItemPosition = FirstListItemPosition + listView.ChildCount - 1;

            // The view is outside of the visible ones, so we need to use its adapter to get the view 
            // (this results in a new view being inflated, and performance is reduced that way)
            if (pos < FirstListItemPosition || pos > LastListItemPosition)
            {
                // Off screen rows are built fresh by the adapter with no recycled view, so changes
                // made to that view do not show in the list.
                return listView.Adapter.GetView(pos, null, listView);
            }
            // The view is visible, so we can use its index projected to the listview's visible views collection to fetch the view to update
            else
            {
                // Example: first visible position 10 and pos 12 give child index 2, because
                // children are numbered from the first visible row.
                int childIndex = pos - FirstListItemPosition;
                return listView.GetChildAt(childIndex);
            }
        }
    }
}
