/*
 * Awaitable property-change handler, exposed as a settable delegate property rather than an event.
 */
namespace ValvaRex.Workflow.Infrastructure
{
    public interface IAsyncNotifyPropertyChanged
    {
        AsyncPropertyChangedEventHandler AsyncPropertyChanged { get; set; }
    }
}
