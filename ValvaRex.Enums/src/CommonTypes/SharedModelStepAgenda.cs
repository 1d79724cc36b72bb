/*
 * One step of a model revision, with a title, type, message, exit status and cause, the two
 * nullable step ids IdStepYes and IdStepNo (either can be unset), and raw Params and
 * DesignerParams strings.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedModelStepAgenda
    {
        public long IdModelRevision { get; set; }
        public long Id { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public long? IdStepYes { get; set; }
        public long? IdStepNo { get; set; }
        public string ExitStatus { get; set; }
        public string ExitStatusCause { get; set; }
        public string Params { get; set; }
        public Guid UiSync { get; set; }
        public string DesignerParams { get; set; }
    }
}
