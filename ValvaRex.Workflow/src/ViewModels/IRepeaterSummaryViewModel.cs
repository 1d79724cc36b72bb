/*
 * Describes a repeater summary: four count elements, aggregate and product aggregate elements each
 * grouped under 64-bit keys, and flat sequences of sums, minimums, maximums and averages.
 */
using System;
using System.Collections.Generic;

using ValvaRex.Workflow.DocumentModel;

namespace ValvaRex.Workflow.ViewModels
{
    public interface IRepeaterSummaryViewModel
    {
        RepeaterSummaryCountElement Count { get; }

        RepeaterSummaryCountElement AgendaCount { get; }

        RepeaterSummaryCountElement ExtraCount { get; }

        RepeaterSummaryCountElement ConfirmedAgendaCount { get; }

        /// <summary>
        /// Each key maps to a sequence of elements rather than a single element, so one key can
        /// carry several aggregates.
        /// </summary>
        IDictionary<Int64, IEnumerable<RepeaterSummaryAggregateElement>> AggregateElements { get; }

        IDictionary<Int64, IEnumerable<RepeaterSummaryProductAggregateElement>> ProductAggregateElements { get; }
                
        IEnumerable<RepeaterSummaryAggregateElement> Sums { get; }

        IEnumerable<RepeaterSummaryAggregateElement> Mins { get; }

        IEnumerable<RepeaterSummaryAggregateElement> Maxes { get; }

        IEnumerable<RepeaterSummaryAggregateElement> Averages { get; }
    }
}
