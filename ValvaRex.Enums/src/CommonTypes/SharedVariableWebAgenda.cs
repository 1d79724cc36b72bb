/*
 * One single agenda variable, with its TEventVariableType, model definition, DdlValues key-value
 * pairs, a plain SharedEventObject slot and a SharedEventObjectProduct bundle slot.
 */
using System.Collections.Generic;
using ValvaRex.Enums.Model;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedVariableWebAgenda
    {
        public TEventVariableType VarType { get; set; }
        public SharedModelVariable Modelvariable { get; set; }
        public Dictionary<string, string> DdlValues { get; set; }
        public SharedEventObject SingleEventObject { get; set; }
        public SharedEventObjectProduct SingleEventObjectProduct { get; set; }
    }
}
