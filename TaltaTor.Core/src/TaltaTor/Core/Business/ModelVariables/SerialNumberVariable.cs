/*
 * Extends ModelVariable with one settable Boolean property, IsLinkedToQuickSerialNumber, and
 * nothing else.
 */
using System;
using TaltaTor.Core.Data;
using Newtonsoft.Json;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Business.ModelVariables
{
    public class SerialNumberVariable : ModelVariable
    {
        public Boolean IsLinkedToQuickSerialNumber { get; set; }
    }
}
