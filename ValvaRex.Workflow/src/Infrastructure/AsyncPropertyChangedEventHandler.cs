/*
 * Property-change callback that returns a Task, so the raiser can await each handler.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.Infrastructure
{
    public delegate Task AsyncPropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);
}
