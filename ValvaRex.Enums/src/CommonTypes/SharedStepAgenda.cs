/*
 * One agenda step, made of its model step, its single variables and its repeated-row variables.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedStepAgenda
    {
        public SharedModelStepAgenda ModelStep { get; set; }
        public System.Collections.Generic.List<SharedVariableWebAgenda> SingleVars { get; set; }
        public SharedMultipleVariableWebAgenda MultipleVars { get; set; }
    }
}
