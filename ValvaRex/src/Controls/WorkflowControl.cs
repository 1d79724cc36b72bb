/*
 * Abstract vertical LinearLayout base for workflow controls. It holds the hosting form and a
 * separator layout, which the shown subclasses add as their last child, and it exposes the id it
 * was built with as ControlId.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using ValvaRex.Controls;

namespace ValvaRex.Controls
{
    public abstract class WorkflowControl : LinearLayout
    {
        private readonly long _Id;

        public long ControlId
        {
            get
            {
                return _Id;
            }
        }

        protected AppForm _AppFormContext;

        protected LinearLayout _SeparatorLayout;

        public WorkflowControl(AppForm context, LinearLayout separatorLayout, long id) 
            : base(context)
        {
            _SeparatorLayout = separatorLayout;

            _AppFormContext = context;
            _SeparatorLayout = separatorLayout;           
            Orientation = Orientation.Vertical;

            _Id = id;
        }
    }
}
