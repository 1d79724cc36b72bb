/*
 * Lets a view model receive a DataContainer that is set from outside.
 */
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.ViewModels
{
    interface IDataContainerSettable
    {
        void SetDataContainer(DataContainer dataContainer);
    }
}
