/*
 * Lets a view model receive the DataContainer for its category filter data.
 */
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.ViewModels
{
    interface IFilterDataSettable
    {
        void SetDataContainerForFilterData(DataContainer categoryFilterDataContainer);
    }
}
