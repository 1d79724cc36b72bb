/*
 * Carries a from and to date pair for range filtering.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    public class Filters
    {
        /// <summary>
        /// Defaults to DateTime.MinValue when unset, as does FilterTo.
        /// </summary>
        public DateTime FilterFrom { get; set; }
        public DateTime FilterTo { get; set; }
    }
}
