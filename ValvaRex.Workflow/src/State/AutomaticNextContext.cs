/*
 * Immutable value handed to automatic-next observers: it pairs the view model that raised the
 * event with a flag saying whether the event generates recomputing, and both are fixed at
 * construction.
 */
using System;
using System.Dynamic;
using Conditions;
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{
    internal class AutomaticNextContext : IAutomaticNextContext
    {
        private readonly Boolean _GeneratesRecomputing;

        public Boolean GeneratesRecomputing
        {
            get
            {
                return _GeneratesRecomputing;
            }
        }

        private readonly IWorkflowViewModel _SourceViewModel;

        public IWorkflowViewModel SourceViewModel
        {
            get
            {
                return _SourceViewModel;
            }
        }

        /// <summary>
        /// A null source view model is rejected here, so observers can rely on SourceViewModel
        /// being set; the recomputing flag has no restriction.
        /// </summary>
        public AutomaticNextContext(IWorkflowViewModel sourceViewModel, bool generatesRecomputing)
        {
            Condition.Requires(sourceViewModel, "sourceViewModel").IsNotNull();

            _SourceViewModel = sourceViewModel;
            _GeneratesRecomputing = generatesRecomputing;
        }
    }
}
