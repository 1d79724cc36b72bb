/*
 * Builds the formula-engine SystemVariables for an instance, taking CreationDate from DtBegin and
 * IsPlannedTask from IsFromAgenda; nothing else is set.
 */
using TaltaTor.Core.Data;

namespace TaltaTor.Core.Business
{
    public static class InstanceExtensions
    {
        public static ValvaRex.Enums.Formula.Model.SystemVariables GetSysVariables(this Instance instance){
            ValvaRex.Enums.Formula.Model.SystemVariables instanceSystemVariables = new ValvaRex.Enums.Formula.Model.SystemVariables();
            instanceSystemVariables.CreationDate = instance.DtBegin;
            instanceSystemVariables.IsPlannedTask = instance.IsFromAgenda;
            
            return instanceSystemVariables;
        }
    }
}
