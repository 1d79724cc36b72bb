/*
 * Holds one SynchronizationContext, created once per process, for use inside this assembly.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace TaltaTor.Core.Utils
{
    internal static class ProgressStatics
    {
        internal static readonly SynchronizationContext DefaultContext = new SynchronizationContext();
    }
}
