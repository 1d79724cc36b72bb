/*
 * An ordered collection of state items for one or more steps. Both constructors sort items by the
 * describer's Order, then by Index. Filtering queries are passed to a shared filter strategy that
 * wraps each subset in a new StateItems. Iteration, cloning and enumeration treat each item as an
 * enabling item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.BaseModel;
using ValvaRex.Workflow.Describers;
using Conditions;

namespace ValvaRex.Workflow.StateModel
{
    internal class StateItems : IStateItems
    {
        #region IItemEqualityComparer
        /// <summary>
        /// Two items count as equal when their describers share a variable id, whatever their
        /// index.
        /// </summary>
        private class IItemEqualityComparer : IEqualityComparer<IStateItem>
        {
            public bool Equals(IStateItem x, IStateItem y)
            {
                return x.VariableDescriber.IdVariable == y.VariableDescriber.IdVariable;
            }

            public int GetHashCode(IStateItem obj)
            {
                return obj.VariableDescriber.IdVariable.GetHashCode();
            }
        }
        #endregion

        #region Fields
        private readonly List<IStateItem> _Items;
        private readonly IItemsFilterStrategy<IStateItems, IStateItem> _ItemsFilterStrategy;
        #endregion

        #region IBaseItems Members
        public int Count => _Items.Count;
        #endregion

        public StateItems(IEnumerable<IStateItem> items)
        {
            Conditions.Condition.Requires(items, "items").IsNotNull();

            // OrderBy is a stable sort, so sorting by Order last keeps the Index order among equal
            // Orders. Items (Order 2, Index 0), (1, 1), (1, 0) end up as (1, 0), (1, 1), (2, 0).
            _Items = items
                .OrderBy(i => i.Index)
                .OrderBy(i => i.VariableDescriber.Order)
                .ToList();
            // The factory turns each filtered list back into a StateItems, so subsets are sorted
            // and filterable too.
            _ItemsFilterStrategy = new ItemsFilterStrategy<IStateItems, IStateItem>(_Items, s => new StateItems(s));
        }

        /// <summary>
        /// Merges several collections into one, re-sorted by the same two keys.
        /// </summary>
        public StateItems(params IStateItems[] items)
        {
            Conditions.Condition.Requires(items, "items").IsNotNull();

            _Items = new List<IStateItem>();
            foreach (var item in items)
                item.ForEach(i => _Items.Add(i));

            _Items = _Items
                .OrderBy(i => i.Index)
                .OrderBy(i => i.VariableDescriber.Order)
                .ToList();
            _ItemsFilterStrategy = new ItemsFilterStrategy<IStateItems, IStateItem>(_Items, s => new StateItems(s));
        }

        #region IStateItems Members
        public IStateItems GetDependentRecomputingStateItems()
        {
            return _ItemsFilterStrategy.GetDependentRecomputingItems();
        }
        public IStateItems GetNonDependentRecomputingStateItems()
        {
            return _ItemsFilterStrategy.GetNonDependentRecomputingItems();
        }
        public IStateItems GetNonRecomputingStateItems()
        {
            return _ItemsFilterStrategy.GetNonRecomputingItems();
        }
        public IStateItems GetRecomputingStateItems()
        {
            return _ItemsFilterStrategy.GetRecomputingItems();
        }
        public IStateItems GetHiddenAndReadonlyDependentRecomputingStateItems()
        {
            return _ItemsFilterStrategy.GetHiddenAndReadonlyDependentRecomputingItems();
        }
        public IStateItems GetHiddenAndReadonlyNonDependentRecomputingStateItems()
        {
            return _ItemsFilterStrategy.GetHiddenAndReadonlyNonDependentRecomputingItems();
        }
        public IStateItems GetHiddenAndReadonlyNonRecomputingItems()
        {
            return _ItemsFilterStrategy.GetHiddenAndReadonlyNonRecomputingItems();
        }
        /// <summary>
        /// First throws InvalidOperationException when no item has both this variable id and this
        /// index.
        /// </summary>
        public IStateItem GetStateItem(long id, int index)
        {
            return _Items.First(i => i.VariableDescriber.IdVariable == id && i.Index == index);
        }
        /// <summary>
        /// Distinct keeps the first item per variable, giving one describer per variable in sorted
        /// order.
        /// </summary>
        public IEnumerable<IVariableDescriber> GetVariableDescribers()
        {
            return _Items.Distinct(new IItemEqualityComparer())
                .Select(i => i.VariableDescriber);
        }
        public void ForEach(Action<IStateItem> action)
        {
            // The foreach casts each item to IEnablingStateItem, so any other kind of item throws
            // InvalidCastException.
            foreach (IEnablingStateItem item in _Items)
                action(item);
        }
        public async Task ForEachAsync(Func<IStateItem, Task> action)
        {
            foreach (IEnablingStateItem item in _Items)
                await action(item);
        }
        /// <summary>
        /// Each item's Clone result is cast with as; a result that is not an enabling item becomes
        /// null in the new collection.
        /// </summary>
        public IStateItems Clone()
        {
            var collection = new List<IEnablingStateItem>();
            foreach (IEnablingStateItem item in _Items)
                collection.Add(item.Clone() as IEnablingStateItem);
            return new StateItems(collection);
        }
        /// <summary>
        /// Lazy: each enumeration calls Clone again on every item.
        /// </summary>
        public IEnumerable<IStateItem> GetEnumerableStateItems()
        {
            return _Items.Select(i => i.Clone());
        }
        #endregion
    }
}
