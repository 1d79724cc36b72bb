/*
 * A filter start date; the execution id property is private to the class.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    public class ViewExtra
    {
        public DateTime FilterFrom { get; set; }
        private Int64 IdViewScheduleExecution { get; set; }
    }
}
