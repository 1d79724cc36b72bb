using ValvaRex.Workflow.Describers;
using System.Threading.Tasks;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Factory ella creazione dei valori di stato delle variabili
    /// </summary>
    interface IStateItemValueFactory
    {
        /// <summary>
        /// Restutisce il valore che abilita o meno la visualizzazione di una variabile
        /// </summary>
        Task<IEnablingStateItemValue> GetEnablingStateItemValue(IVariableDescriber variableDescriber, DataContainer visibleConditionDataContainer);
    }
}
