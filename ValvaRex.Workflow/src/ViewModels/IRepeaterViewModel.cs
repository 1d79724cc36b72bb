/*
 * Exposes the repeater's RepeaterDataSource as its only, read-only member.
 */
using ValvaRex.Workflow.DocumentModel;

namespace ValvaRex.Workflow.ViewModels
{
    public interface IRepeaterViewModel
    {
        RepeaterDataSource DataSource { get; }
    }
}
