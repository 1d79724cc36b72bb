/*
 * Carries the view model whose value changed, together with the set of view models it belongs to,
 * for observers of view-model updates.
 */
using System.Dynamic;
using ValvaRex.Workflow.ViewModels;
using System.Collections.Generic;

namespace ValvaRex.Workflow.State
{
    internal class ViewModelsUpdateContext : IViewModelsUpdateContext
    {
        private readonly IWorkflowViewModel _SourceViewModel;

        public IWorkflowViewModel SourceViewModel
        {
            get
            {
                return _SourceViewModel;
            }
        }

        private readonly IEnumerable<IWorkflowViewModel> _ViewModels;

        public IEnumerable<IWorkflowViewModel> ViewModels
        {
            get
            {
                return _ViewModels;
            }
        }

        /// <summary>
        /// Unlike the automatic-next context, neither argument is checked for null. The sequence is
        /// kept as given, so observers see the handler's own list.
        /// </summary>
        public ViewModelsUpdateContext(IWorkflowViewModel sourceViewModel, IEnumerable<IWorkflowViewModel> viewModels)
        {
            _SourceViewModel = sourceViewModel;
            _ViewModels = viewModels;
        }
    }
}
