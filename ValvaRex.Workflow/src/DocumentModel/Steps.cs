/*
 * Base class for step collections: it keeps steps in a list and handles add, update and remove by
 * equality, leaving lookup by index and cloning to subclasses.
 */
using System.Collections.Generic;
using System.Linq;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal abstract class Steps<T> : ISteps<T> where T : class, IStepBase
    {
        /// <summary>
        /// Subclass constructors replace this empty list with their own copy of the input.
        /// </summary>
        protected List<T> _Steps;

        public Steps() 
        {
            _Steps = new List<T>();
        }

        public abstract bool ContainsIndex(long index);

        public int Count => _Steps.Count;

        public virtual void AddOrUpdate(T step)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();

            // An equal step is removed and the new one appended, so an updated step moves to the
            // end of the list; Equals decides what counts as the same step.
            if (_Steps.Any(s => s.Equals(step)))
            {
                _Steps.Remove(_Steps.First(s => s.Equals(step)));
            }

            _Steps.Add(step);
        }

        public void Remove(T step)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();

            // Removing a step that is not present does nothing.
            if (_Steps.Any(s => s.Equals(step)))
            {
                _Steps.Remove(_Steps.First(s => s.Equals(step)));
            }
        }

        public void AddOrUpdateRange(IEnumerable<T> steps)
        {
            Condition.Requires(steps, nameof(steps)).IsNotNull();

            foreach (var step in steps)
            {
                AddOrUpdate(step);
            }
        }

        public abstract ISteps<T> Clone();

        public abstract T this[long index] { get; }
    }
}
