/*
 * Shows SharedFileMap entries as list rows with a name and a description. It uses the inflate-once
 * pattern with a ViewHolder kept in the Tag: a row is inflated and its two TextViews looked up
 * only when convertView is null. Otherwise the TextViews are read back from the Tag. Items come
 * from the list given to the constructor, which is stored rather than copied.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using ValvaRex.Enums.CommonTypes;

namespace ValvaRex.Adapters
{    

    public class LstCtlViewFileMapsAdapter : BaseAdapter<SharedFileMap>   
    {
        private Context _Context;
        private System.Collections.Generic.List<SharedFileMap> _Items;        

        public LstCtlViewFileMapsAdapter(Context context, System.Collections.Generic.List<SharedFileMap> items)
        {
            _Context = context;
            _Items   = items;
        }

        public override SharedFileMap this[int position]
        {
            get
            {
                return _Items[position];
            }
        }

        private class ViewHolder: Java.Lang.Object
        {
            private TextView _txtFileName;
            public TextView txtFileName => _txtFileName;

            private TextView _txtDescription;
            public TextView txtDescription => _txtDescription;

            public ViewHolder(TextView txtFileName, TextView txtDescription)
            {
                _txtFileName = txtFileName;
                _txtDescription = txtDescription;
            }
        }       

        public override int Count => _Items.Count;

        public override long GetItemId(int position)
        {
            // All rows share the id long.MinValue, so ids carry no per-row meaning.
            return long.MinValue;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView txtFileName, txtDescription;

            if (convertView == null)
            {
                convertView = LayoutInflater.From(_Context).Inflate(Resource.Layout.listctl_fileviewer_fileinfo, parent, false);

                txtFileName = convertView.FindViewById<TextView>(Resource.Id.txtFileName);
                // In this layout the description TextView has the id txtDescriptions, with a
                // trailing s.
                txtDescription = convertView.FindViewById<TextView>(Resource.Id.txtDescriptions);
                convertView.Tag = new ViewHolder(txtFileName, txtDescription);
            }
            else
            {
                ViewHolder tag = convertView.Tag as ViewHolder;
                txtFileName = tag.txtFileName;
                txtDescription = tag.txtDescription;
            }         

            // Both texts are rewritten on every call because a recycled view still shows the
            // previous row's values.
            txtFileName.Text = _Items[position].Name;

            txtDescription.Text = _Items[position].Description;           
            
            return convertView;
        } 
    }   
}
