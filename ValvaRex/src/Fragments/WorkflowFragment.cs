using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.Widget;
using TaltaTor.Core.Utils.Strings;
using ValvaRex.Device.Workflow.Caching;
using ValvaRex.Forms;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.WorkflowUtils;

namespace ValvaRex.Fragments
{
    /// <summary>
    /// One page of ActivityWorkflow, showing one step state. The activity replaces the page on
    /// every move and hands Back and scans to the page on screen first.
    /// </summary>
    public abstract class WorkflowFragment : Fragment
    {
        protected readonly ActivityWorkflow _Activity;

        private readonly long _StepId;

        public long StepId
        {
            get
            {
                return _StepId;
            }
        }

        protected WorkflowFragment(ActivityWorkflow activity, IStepStateBase step)
        {
            _Activity = activity;
            _StepId = step.Id;
        }

        /// <summary>
        /// The state on screen; the buttons act on the state of the moment they are pressed.
        /// </summary>
        protected abstract IStepStateBase Step { get; }

        /// <summary>
        /// Back moves to the previous state. On the first step the engine throws
        /// WorkflowBackException, which the activity turns into the leave-without-saving dialog,
        /// so Back is always handled here.
        /// </summary>
        public virtual async Task<bool> OnBackPressed()
        {
            await _Activity.PreviousCommand(Step);
            return true;
        }

        /// <summary>
        /// Wires the step buttons of workflow_step_buttons: next and back for every state; save,
        /// save and exit, and abort only for a first-level state, since a repeated step is saved
        /// with its summary.
        /// </summary>
        protected void SetStepButtons(View view)
        {
            var previousButton = view.FindViewById<Button>(Resource.Id.btnPrevious);
            previousButton.Text = "Back".translate();
            previousButton.Click += async (sender, e) => await OnBackPressed();

            var nextButton = view.FindViewById<Button>(Resource.Id.btnNext);
            nextButton.Text = "Next".translate();
            nextButton.Click += async (sender, e) =>
            {
                // A text control hands its value to the view model when it loses focus, so the
                // focus is taken off it before the step is validated.
                _Activity.CurrentFocus?.ClearFocus();
                await _Activity.NextCommand(Step);
            };

            var saveButton = view.FindViewById<Button>(Resource.Id.btnSave);
            var suspendButton = view.FindViewById<Button>(Resource.Id.btnSuspend);
            var abortButton = view.FindViewById<Button>(Resource.Id.btnAbort);

            if (Step is IFirstLevelState)
            {
                saveButton.Text = "Save".translate();
                saveButton.Click += async (sender, e) =>
                {
                    _Activity.CurrentFocus?.ClearFocus();
                    await CreateExitManager().OnSaveInstance((IFirstLevelState)Step);
                };

                suspendButton.Text = "Save and exit".translate();
                suspendButton.Click += async (sender, e) =>
                {
                    _Activity.CurrentFocus?.ClearFocus();
                    await CreateExitManager().OnSuspendInstance((IFirstLevelState)Step);
                };

                abortButton.Text = "Abort".translate();
                abortButton.Click += (sender, e) => CreateExitManager().OnAbortInstance((IFirstLevelState)Step);
            }
            else
            {
                saveButton.Visibility = ViewStates.Gone;
                suspendButton.Visibility = ViewStates.Gone;
                abortButton.Visibility = ViewStates.Gone;
            }
        }

        private AndroidExitManager CreateExitManager()
        {
            return new AndroidExitManager(_Activity, WorkflowRepository.Instance.WorkflowManagerInitializer);
        }
    }
}
