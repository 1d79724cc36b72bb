/*
 * Declares the factory that builds the state value of each kind of step variable, with one method
 * per variable kind. There are two families. The first takes the variable's describer, its
 * previous value and its enabling value, plus whatever DataContainers that kind needs for default
 * values, category filters or computed values. The second family replaces the previous value and
 * the containers with an agenda item of the matching type. Both families take the enabling value,
 * the type that IStateItemValueFactory.GetEnablingStateItemValue returns, next to the describer.
 */
using System.Threading.Tasks;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Workflow;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.State
{
    interface IItemValueFactory
    {                
        /// <summary>
        /// Photo, signature and GPS values, and the PDF preview value further down, take no
        /// DataContainer, only describer, previous value and enabling value.
        /// </summary>
        Task<IPhotoItemValue> GetPhotoItemValue(
            IPhotoVariableDescriber variableDescriber,
            IPhotoItemValue previousValue,
            IEnablingStateItemValue enablingValue);

        Task<ISignatureItemValue> GetSignatureItemValue(
            ISignatureVariableDescriber variableDescriber,
            ISignatureItemValue previousValue,
            IEnablingStateItemValue enablingValue);

        Task<IGpsItemValue> GetGpsItemValue(
            IGpsVariableDescriber variableDescriber,
            IGpsItemValue previousValue,
            IEnablingStateItemValue enablingValue);

        /// <summary>
        /// Takes two containers, one for the default value and one for the category filter;
        /// customer, list and product values take the same pair in the same order.
        /// </summary>
        Task<ICategoryListItemValue> GetCategoryListItemValue(
            ICategoryListVariableDescriber variableDescriber,
            ICategoryListItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer,
            DataContainer categoryFilterDataContainer);

        /// <summary>
        /// Check, double, date-time, fixed list, integer, label and string values take only the
        /// default-value container.
        /// </summary>
        Task<ICheckItemValue> GetCheckItemValue(ICheckVariableDescriber variableDescriber,
           ICheckItemValue previousValue,
           IEnablingStateItemValue enablingValue,
           DataContainer defaultValueDataContainer);

        Task<ICustomerItemValue> GetCustomerItemValue(
            ICustomerVariableDescriber variableDescriber,
            ICustomerItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer,
            DataContainer categoryFilterDataContainer);

        Task<IDoubleTextItemValue> GetDoubleTextItemValue(
            IDoubleTextVariableDescriber variableDescriber,
            IDoubleTextItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer);

        Task<IDateTimeItemValue> GetDateTimeItemValue(
            IDateTimeVariableDescriber variableDescriber,
            IDateTimeItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer);
        
        Task<IFixedListItemValue> GetFixedListItemValue(
            IFixedListVariableDescriber variableDescriber,
            IFixedListItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer);
        
        Task<IIntegerTextItemValue> GetIntegerTextItemValue(
            IIntegerTextVariableDescriber variableDescriber,
            IIntegerTextItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer);

        Task<ILabelItemValue> GetLabelItemValue(
            ILabelVariableDescriber variableDescriber,
            ILabelItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer);

        Task<IListItemValue> GetListItemValue(
            IListVariableDescriber variableDescriber,
            IListItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer,
            DataContainer categoryFilterDataContainer);

        Task<IProductItemValue> GetProductItemValue(
            IProductVariableDescriber variableDescriber,
            IProductItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer,
            DataContainer categoryFilterDataContainer);

        /// <summary>
        /// The one method that takes the previous steps' describers, and it gets a compute-value
        /// container in place of a default-value one.
        /// </summary>
        Task<IUserListSearcherItemValue> GetUserListSearcherItemValue(
            IUserListSearcherVariableDescriber variableDescriber,
            IUserListSearcherItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            IStepBaseDescriber[] previousSteps,
            DataContainer computeValueDataContainer);

        /// <summary>
        /// Besides the default-value container, receives a PresetSerialNumber; the agenda overload
        /// at the end of the interface takes one too.
        /// </summary>
        Task<ISerialNumberItemValue> GetSerialNumberItemValue(
            ISerialNumberVariableDescriber variableDescriber,
            ISerialNumberItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer,
            PresetSerialNumber presetSerialNumber);

        Task<IStringTextItemValue> GetStringTextItemValue(
            IStringTextVariableDescriber variableDescriber,
            IStringTextItemValue previousValue,
            IEnablingStateItemValue enablingValue,
            DataContainer defaultValueDataContainer);

        /// <summary>
        /// Like photo, signature and GPS, takes no container at all.
        /// </summary>
        Task<IPdfPreviewItemValue> GetPdfPreviewItemValue(
            IPdfPreviewVariableDescriber variableDescriber,
            IPdfPreviewItemValue previousValue,
            IEnablingStateItemValue enablingValue);
        
        /// <summary>
        /// First member of the agenda family: same return type as the earlier overload, but built
        /// from an agenda item of the matching kind, with no previous value or containers.
        /// </summary>
        Task<IStringTextItemValue> GetStringTextItemValue(
            IStringTextVariableDescriber variableDescriber,    
            IEnablingStateItemValue enablingValue,
            IStringTextAgendaItem agendaItem);

        /// <summary>
        /// The agenda family covers ten kinds; there is no agenda overload for photo, signature,
        /// GPS, check, date-time, user list searcher or PDF preview values.
        /// </summary>
        Task<ICategoryListItemValue> GetCategoryListItemValue(
            ICategoryListVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            ICategoryListAgendaItem agendaItem);

        Task<ICustomerItemValue> GetCustomerItemValue(
            ICustomerVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            ICustomerAgendaItem agendaItem);
        
        Task<IDoubleTextItemValue> GetDoubleTextItemValue(
            IDoubleTextVariableDescriber variableDescriber,            
            IEnablingStateItemValue enablingValue,
            IDoubleTextAgendaItem agendaItem);

        Task<IIntegerTextItemValue> GetIntegerTextItemValue(
            IIntegerTextVariableDescriber variableDescriber,          
            IEnablingStateItemValue enablingValue,
            IIntegerTextAgendaItem agendaItem);

        Task<ILabelItemValue> GetLabelItemValue(
            ILabelVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            ILabelAgendaItem agendaItem);

        Task<IListItemValue> GetListItemValue(
            IListVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            IListAgendaItem agendaItem);

        Task<IFixedListItemValue> GetFixedListItemValue(
            IFixedListVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            IFixedListAgendaItem agendaItem);

        Task<IProductItemValue> GetProductItemValue(
            IProductVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            IProductAgendaItem agendaItem);

        /// <summary>
        /// The only agenda overload with an extra argument, the preset serial number, matching its
        /// non-agenda counterpart.
        /// </summary>
        Task<ISerialNumberItemValue> GetSerialNumberItemValue(
            ISerialNumberVariableDescriber variableDescriber,
            IEnablingStateItemValue enablingValue,
            ISerialNumberAgendaItem agendaItem,
            PresetSerialNumber presetSerialNumber);
    }
}
