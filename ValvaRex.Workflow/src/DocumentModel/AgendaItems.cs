/*
 * Keeps agenda items in one list sorted by Index and then by the describer's Order, and lets
 * callers walk them, look one up or copy them. The list is built once in a constructor and never
 * changed afterwards. Merged collections are sorted again as a whole rather than simply appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class AgendaItems : IAgendaItems
    {
        private readonly List<IAgendaItem> _Items;

        public AgendaItems(IEnumerable<IAgendaItem> items)
        {
            items.Requires(nameof(items)).IsNotNull();

            // LINQ OrderBy is stable, so items with equal Index and Order keep the order they
            // arrived in.
            _Items = items
                        .OrderBy(i => i.Index)
                        .ThenBy(i => i.VariableDescriber.Order)
                        .ToList();
        }
        /// <summary>
        /// Gathers the items of every collection passed and then applies the same sort as the other
        /// constructor, so items from different sources interleave by Index.
        /// </summary>
        public AgendaItems(params IAgendaItems[] items)
        {
            items.Requires(nameof(items)).IsNotNull();
            _Items = new List<IAgendaItem>();

            foreach (var itemsList in items)
                itemsList
                    .ForEach(i => _Items.Add(i));

            _Items = _Items
                .OrderBy(i => i.Index)
                .ThenBy(i => i.VariableDescriber.Order)
                .ToList();
        }

        public int Count => _Items.Count;

        /// <summary>
        /// Each item copies itself through its own Clone, and the new collection sorts the copies
        /// again, which gives the same order.
        /// </summary>
        public IAgendaItems Clone() => new AgendaItems(_Items.Select(i => i.Clone()));

        public void ForEach(Action<IAgendaItem> action)
        {
            foreach (var item in _Items)
                action.Invoke(item);
        }
        /// <summary>
        /// Runs the actions in turn: the next item starts only after the previous task has
        /// completed.
        /// </summary>
        public async Task ForEachAsync(Func<IAgendaItem, Task> action)
        {
            foreach (var item in _Items)
                await action.Invoke(item);
        }

        /// <summary>
        /// First throws InvalidOperationException when no item matches both the variable id and the
        /// index.
        /// </summary>
        public IAgendaItem GetAgendaItem(long id, int index) => _Items.First(i => i.VariableDescriber.IdVariable == id && i.Index == index);

        /// <summary>
        /// Select is lazy, so each pass over the result calls Clone again and yields fresh copies.
        /// ForEach, by contrast, hands out the stored items themselves.
        /// </summary>
        public IEnumerable<IAgendaItem> GetEnumerableAgendaItems() => _Items.Select(i => i.Clone());
    }
}
