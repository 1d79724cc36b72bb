/*
 * Filters for listing work-site orders, made of a date range, a top count, a pagination value and
 * search text, each of which can be null.
 */
using System;

namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class OrderWorkSiteFilter
    {
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public int? Top { get; set; }
        public int? Pagination { get; set; }
        public string SearchCriteria { get; set; }
    }
}
