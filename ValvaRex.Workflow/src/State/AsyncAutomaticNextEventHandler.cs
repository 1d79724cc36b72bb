/*
 * Awaitable handler receiving step automatic-next event arguments.
 */
using System.Threading.Tasks;

namespace ValvaRex.Workflow.State
{
    public delegate Task AsyncAutomaticNextEventHandler(object sender, WorkflowStepAutomaticNextEventArgs e);
}
