namespace ValvaRex.Workflow.DocumentModel
{
    using System;
    using System.Threading.Tasks;
    using Conditions;
    using ValvaRex.Enums.Formula.Model;
    using ValvaRex.Workflow.BaseModel;
    using ValvaRex.Workflow.Describers;
    using System.Collections.Generic;
    using System.Linq;

    internal class Items : IItems
    {
        #region Fields

        private readonly List<IItem> _Items;
        private readonly IItemsFilterStrategy<IItems, IItem> _ItemsFilterStrategy;

        #endregion

        #region Constructors

        public Items(IEnumerable<IItem> items)
        {
            Condition.Requires(items, nameof(items)).IsNotNull();
            // The second OrderBy is a stable sort, so items end up ordered by
            // VariableDescriber.Order with ties kept in Index order; e.g. (Order 2, Index 0),
            // (Order 1, Index 1), (Order 1, Index 0) become (1,0), (1,1), (2,0).
            _Items = items.OrderBy(i => i.Index).OrderBy(i => i.VariableDescriber.Order).ToList();
            // The strategy filters this same list and uses the factory to wrap each filtered
            // subset in a new Items, so subsets are sorted by the same rule.
            _ItemsFilterStrategy = new ItemsFilterStrategy<IItems, IItem>(_Items, s => new Items(s));
        }

        /// <summary>
        /// Merges several sets into one; items found in more than one set are kept once per set,
        /// not deduplicated.
        /// </summary>
        public Items(params IItems[] items)
        {
            Condition.Requires(items, nameof(items)).IsNotNull();
            _Items = new List<IItem>();
            foreach (var itemSet in items)
            {
                // A null element in the array throws here, since only the array itself is checked.
                itemSet.ForEach(i => _Items.Add(i));
            }

            // Re-sorts the merged items so they follow the same order as the other constructor.
            _Items = _Items.OrderBy(i => i.Index).OrderBy(i => i.VariableDescriber.Order).ToList();
            _ItemsFilterStrategy = new ItemsFilterStrategy<IItems, IItem>(_Items, s => new Items(s));
        }

        #endregion

        #region Properties

        public int Count => _Items.Count;

        #endregion

        #region Methods

        /// <summary>
        /// Each item is cloned into a new Items, so changes to the copy's items do not reach this
        /// instance's items.
        /// </summary>
        public IItems Clone()
        {
            var items = new List<IItem>();
            foreach (var item in _Items)
            {
                items.Add(item.Clone());
            }

            return new Items(items);
        }

        public void ForEach(Action<IItem> action)
        {
            foreach (var item in _Items)
            {
                action(item);
            }
        }

        /// <summary>
        /// Awaits each action before starting the next, so actions run one at a time in list order.
        /// </summary>
        public async Task ForEachAsync(Func<IItem, Task> action)
        {
            foreach (var item in _Items)
            {
                await action(item);
            }
        }

        public IEnumerable<DataContainerVariable> GetDataContainersVariables()
        {
            // The Select is deferred, so GetDataContainerVariable runs only when the result is
            // enumerated, and against the list as it is then.
            return _Items.Select(v => v.GetDataContainerVariable());
        }

        public IItem GetItem(long id, int index)
        {
            // First throws InvalidOperationException when no item matches both the variable id and
            // the index.
            return _Items.First(i => i.VariableDescriber.IdVariable == id && i.Index == index);
        }

        /// <summary>
        /// This and the other filter methods hand the work to the strategy built in the
        /// constructor.
        /// </summary>
        public IItems GetRecomputingItems()
        {
            return _ItemsFilterStrategy.GetRecomputingItems();
        }

        public IItems GetHiddenAndReadonlyDependentRecomputingItems()
        {
            return _ItemsFilterStrategy.GetHiddenAndReadonlyDependentRecomputingItems();
        }

        public IItems GetHiddenAndReadonlyNonDependentRecomputingItems()
        {
            return _ItemsFilterStrategy.GetHiddenAndReadonlyNonDependentRecomputingItems();
        }

        public IItems GetNonRecomputingItems()
        {
            return _ItemsFilterStrategy.GetNonRecomputingItems();
        }

        public IItems GetHiddenAndReadonlyNonRecomputingItems()
        {
            return _ItemsFilterStrategy.GetHiddenAndReadonlyNonRecomputingItems();
        }

        public IEnumerable<IVariableDescriber> GetVariableDescribers()
        {
            // Distinct keeps the first item seen for each IdVariable; e.g. three items of variable
            // 5 at indexes 0, 1 and 2 yield one describer.
            return _Items.Distinct(new IItemEqualityComparer()).Select(i => i.VariableDescriber);
        }

        public IEnumerable<IItem> GetEnumerableItems()
        {
            // Clones are made lazily, so each enumeration of the result produces fresh copies.
            return _Items.Select(i => i.Clone());
        }

        public IItems GetNonDependentRecomputingItems()
        {
            return _ItemsFilterStrategy.GetNonDependentRecomputingItems();
        }

        public IItems GetDependentRecomputingItems()
        {
            return _ItemsFilterStrategy.GetDependentRecomputingItems();
        }

        public IItems GetAlwaysCalculatedDependentRecomputingItems()
        {
            return _ItemsFilterStrategy.GetAlwaysCalculatedDependentRecomputingItems();
        }

        public IItems GetAlwaysCalculatedNonDependentRecomputingItems()
        {
            return _ItemsFilterStrategy.GetAlwaysCalculatedNonDependentRecomputingItems();
        }

        public IItems GetAlwaysCalculatedNonRecomputingItems()
        {
            return _ItemsFilterStrategy.GetAlwaysCalculatedNonRecomputingItems();
        }

        public IItems Union(IItems items)
        {
            // Count of the result is the sum of both counts, since the merge keeps duplicates.
            return new Items(this, items);
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Compares items only by variable id and ignores Index, so all indexes of one variable
        /// count as equal.
        /// </summary>
        private class IItemEqualityComparer : IEqualityComparer<IItem>
        {
            #region Methods

            public bool Equals(IItem x, IItem y)
            {
                return x.VariableDescriber.IdVariable == y.VariableDescriber.IdVariable;
            }

            public int GetHashCode(IItem obj)
            {
                return obj.VariableDescriber.IdVariable.GetHashCode();
            }

            #endregion
        }

        #endregion
    }
}
