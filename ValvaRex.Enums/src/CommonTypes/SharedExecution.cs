/*
 * Result of one schedule execution keyed by IdViewScheduleExecution, with an optional FilterTo
 * bound, end time, output and result text, an error flag and a list of quantities with units.
 */
using Newtonsoft.Json.Linq;
using System;
using ValvaRex.Enums.Model.Services;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedExecution
    {
        public long IdViewScheduleExecution { get; set; }

        public DateTime? FilterTo { get; set; }

        public DateTime ExecutionEnd { get; set; }

        public string Output { get; set; }

        public string Result { get; set; }

        public bool IsError { get; set; }

        public System.Collections.Generic.List<SharedExecutionQuantity> Quantities { get; set; }
    }
}
