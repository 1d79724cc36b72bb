/*
 * Automatic-next payload: the source view model and whether recomputing follows.
 */
using ValvaRex.Workflow.ViewModels;

namespace ValvaRex.Workflow.State
{
    internal interface IAutomaticNextContext
    {
        bool GeneratesRecomputing { get; }

        IWorkflowViewModel SourceViewModel { get; }
    }
}
