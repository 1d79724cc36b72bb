/*
 * Shows a cancelable dialog that lists the given entries in a tree view, using the supplied title.
 * The list and title are only stored by the constructor. The layout, the adapter and the title are
 * all applied in OnCreate.
 */
using Android.App;
using Android.Content;
using Android.OS;
using ValvaRex.Adapters;
using ValvaRex.CustomControls;
using ValvaRex.Enums.Model.Xml.AdditionalData;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace ValvaRex.Utils
{
    public class ViewAdditionalDataDialog : Dialog
    {
        private TreeView _Tree;
        private IList<Entry> _List;
        private string _Title;

        public ViewAdditionalDataDialog(Context context, IList<Entry> list, string title) : base(context)
        {
            _List = list;
            _Title = title;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            View view = LayoutInflater.Inflate(Resource.Layout.tmp_viewAdditionalData, null);

            _Tree = view.FindViewById<TreeView>(Resource.Id.lstAdditionalData);

            SetContentView(view);

            // The adapter is bound only after SetContentView, so the tree is already attached to
            // the dialog when it receives its data.
            ListCtlViewAdditionalDataAdapter adapter = new ListCtlViewAdditionalDataAdapter(this.Context, _List);
            _Tree.Adapter = adapter;
            adapter.NotifyDataSetChanged();

            //UI
            this.SetCancelable(true);
            this.SetTitle(_Title);
        }
    }
}
