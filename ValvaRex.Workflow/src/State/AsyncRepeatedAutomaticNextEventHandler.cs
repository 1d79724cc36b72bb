/*
 * Awaitable handler variant receiving repeated-step automatic-next event arguments.
 */
using System.Threading.Tasks;

namespace ValvaRex.Workflow.State
{
    public delegate Task AsyncRepeatedAutomaticNextEventHandler(object sender, WorkflowRepeatedStepAutomaticNextEventArgs e);
}
