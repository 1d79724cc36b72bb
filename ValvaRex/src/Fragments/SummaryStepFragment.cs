using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Barcode;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Forms;
using ValvaRex.Workflow.State;

namespace ValvaRex.Fragments
{
    /// <summary>
    /// Page of a repeater's summary step: the rows entered so far, with add, edit and remove, and
    /// the step buttons.
    /// </summary>
    public class SummaryStepFragment : WorkflowFragment
    {
        private ISummaryStepState _Step;

        private WfRepeaterList _RepeaterList;

        public SummaryStepFragment(ActivityWorkflow activity, ISummaryStepState step)
            : base(activity, step)
        {
            _Step = step;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_summary_step, container, false);

            view.FindViewById<TextView>(Resource.Id.lblStepMessage).Text = _Step.Message;

            _RepeaterList = new WfRepeaterList(_Activity, _Step.RepeaterViewModel);
            // Both events carry the row index as the sender.
            _RepeaterList.EditClick += async (sender, e) => await _Activity.EditCommand(_Step, (int)sender);
            _RepeaterList.DeleteClick += async (sender, e) => await RemoveRow((int)sender);
            view.FindViewById<LinearLayout>(Resource.Id.llRepeaterList).AddView(_RepeaterList);

            if (_Step.IndexHighlighted != null)
            {
                _RepeaterList.HighlightSelectedRow(_Step.IndexHighlighted.Value);
            }

            var addButton = view.FindViewById<Button>(Resource.Id.btnAdd);
            addButton.Text = "Add".translate();
            addButton.Click += async (sender, e) => await _Activity.AddCommand(_Step);

            SetStepButtons(view);

            return view;
        }

        protected override IStepStateBase Step => _Step;

        /// <summary>
        /// A scan on the summary is a quick serial number: it adds or checks a row without opening
        /// it. Null means the scan changes nothing, as when quick serial numbers are not allowed.
        /// </summary>
        public async Task<IStepStateBase> ManageOnBarcodeScan(BarcodeScannerEventArgs e)
        {
            if (!_Step.IsQuickSerialNumberAllowed || string.IsNullOrEmpty(e.Data))
            {
                return null;
            }

            return await _Step.QuickSerialNumber(e.Data);
        }

        /// <summary>
        /// Shows the rows of a new state of the same summary step in place.
        /// </summary>
        public void UpdateFragment(ISummaryStepState step)
        {
            _Step = step;
            _RepeaterList.Update(step.RepeaterViewModel, step.IndexHighlighted);
        }

        /// <summary>
        /// RemoveCommand passes its exceptions on, so they get the activity's workflow dialogs
        /// here.
        /// </summary>
        private async Task RemoveRow(int index)
        {
            await _Activity.ManageWorkflowExceptions(
                async step => await _Activity.RemoveCommand((ISummaryStepState)step, index),
                _Step,
                () =>
                {
                    _Activity.HideInfoPanel();
                    return Task.FromResult(0);
                });
        }
    }
}
