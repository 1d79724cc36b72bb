using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using TaltaTor.Core.Base;
using ValvaRex.Controls;
using ValvaRex.Device.Workflow.Caching;
using ValvaRex.Forms;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Fragments
{
    /// <summary>
    /// Picks the page for a step state. The controls of a step are built here, before the page
    /// is shown, because some of them need an awaited initialization.
    /// </summary>
    public class FragmentBuilder
    {
        public async Task<WorkflowFragment> CreateAsync(ActivityWorkflow activity, IStepStateBase step)
        {
            // The summary test comes first: an error summary is a summary too.
            switch (step)
            {
                case ISummaryStepState summaryStep:
                    return new SummaryStepFragment(activity, summaryStep);

                case IStepState stepState:
                    return new StepFragment(activity, step, await CreateControlsAsync(activity, stepState.ViewModels));

                case IRepeatedStepState repeatedStepState:
                    return new StepFragment(activity, step, await CreateControlsAsync(activity, repeatedStepState.ViewModels));

                default:
                    throw new NotImplementedException();
            }
        }

        private async Task<List<WorkflowControl>> CreateControlsAsync(ActivityWorkflow activity, IEnumerable<IWorkflowViewModel> viewModels)
        {
            var controlsBuilder = new ControlsBuilder(activity,
                App.Instance.AuthenticatedUser.CurrentCenter.IdCenter,
                App.Instance.AuthenticatedUser.CurrentUser.IdUs,
                WorkflowRepository.Instance.WorkflowManagerInitializer.GetUiInstance());

            var controls = new List<WorkflowControl>();
            foreach (var viewModel in viewModels.OrderBy(v => v.Order))
            {
                // Each control appends its own separator below itself, so every control gets a
                // new one.
                var separatorLayout = new LinearLayout(activity);
                separatorLayout.LayoutParameters = new LinearLayout.LayoutParams(-1, -2);

                controls.Add(await controlsBuilder.CreateWorkflowControl(viewModel, separatorLayout));
            }

            return controls;
        }
    }
}
