/*
 * A progress reporter that also receives the sender. It is contravariant in T, so an
 * IEventHandlerProgress<object> can stand in for an IEventHandlerProgress<string>.
 */
namespace TaltaTor.Core.Utils
{
    public interface IEventHandlerProgress<in T>
    {
        void Report(object sender, T value);
    }
}
