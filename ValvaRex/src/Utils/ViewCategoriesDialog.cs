/*
 * Shows a cancelable dialog that lists the classifications passed to the constructor. When the
 * list has no items, the dialog shows a translated placeholder text instead. The title is
 * translated through App.Instance.Lang. The constructor only keeps a reference to the list, and
 * OnCreate builds the view from it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using ValvaRex.Adapters;
using TaltaTor.Core.Base;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Business;

namespace ValvaRex.Utils
{
    public class ViewCategoriesDialog : Dialog
    {
        private List<Classification> _Items;
        private ListView _lstCategories;
        private TextView _emptyView;

        public ViewCategoriesDialog(Context context, List<Classification> items) : base(context)
        {
            _Items = items;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            View linkForWorkflowView = LayoutInflater.Inflate(Resource.Layout.tmp_viewCategories, null);

            _lstCategories = linkForWorkflowView.FindViewById<ListView>(Resource.Id.categories_see_lstCategories);
            _emptyView = linkForWorkflowView.FindViewById<TextView>(Resource.Id.empty);
            // The placeholder text is set before the view is attached, so it is ready the first
            // time the list turns out to be empty.
            _emptyView.Text = App.Instance.Lang.GetTranslation("No assigned categories");

            SetContentView(linkForWorkflowView);

            _lstCategories.Adapter = new ListCtlViewCategoriesAdapter(this.Context, _Items);
            (_lstCategories.Adapter as ListCtlViewCategoriesAdapter).NotifyDataSetChanged();

            // Once EmptyView is set, the ListView itself switches between the list and this text,
            // based on the adapter's item count.
            _lstCategories.EmptyView = _emptyView;

            //UI
            this.SetCancelable(true);
            this.SetTitle(App.Instance.Lang.GetTranslation("Assigned categories"));
        }
    }
}
