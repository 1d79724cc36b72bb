using TaltaTor.Core.Business.Queues;
using TaltaTor.Core.Data;
using TaltaTor.Core.Loader;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Business.ModelVariables
{
    /// <summary>
    /// Internal type with no members beyond ModelVariable; marks a check field.
    /// </summary>
    class CheckVariable : ModelVariable
    {
    }
}
