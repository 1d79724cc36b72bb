using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using ValvaRex.Controls;
using ValvaRex.Forms;
using ValvaRex.Workflow.State;

namespace ValvaRex.Fragments
{
    /// <summary>
    /// Page of a normal or repeated step: the step message, the step's controls in view model
    /// order, and the step buttons.
    /// </summary>
    public class StepFragment : WorkflowFragment
    {
        private readonly IStepStateBase _Step;

        private readonly List<WorkflowControl> _Controls;

        public StepFragment(ActivityWorkflow activity, IStepStateBase step, List<WorkflowControl> controls)
            : base(activity, step)
        {
            _Step = step;
            _Controls = controls;

            // A view model that asks to move on (a serial number read, for example) raises the
            // step's AutomaticNext; the move is posted so it runs after the value change that
            // raised it.
            if (step is IStepState stepState)
            {
                stepState.AutomaticNext = (sender, e) => PostNext(e.Step);
            }
            else if (step is IRepeatedStepState repeatedStepState)
            {
                repeatedStepState.AutomaticNext = (sender, e) => PostNext(e.Step);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_workflow_step, container, false);

            view.FindViewById<TextView>(Resource.Id.lblStepMessage).Text = _Step.Message;

            var controlsLayout = view.FindViewById<LinearLayout>(Resource.Id.llControls);
            foreach (var control in _Controls)
            {
                controlsLayout.AddView(control);
            }

            SetStepButtons(view);

            return view;
        }

        protected override IStepStateBase Step => _Step;

        private Task PostNext(IStepStateBase step)
        {
            _Activity.RunOnUiThread(async () => await _Activity.NextCommand(step));
            return Task.CompletedTask;
        }
    }
}
