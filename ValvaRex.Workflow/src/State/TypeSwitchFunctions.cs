/*
 * Fills workflow items with values by matching each item's runtime type to the corresponding
 * getter on an item value factory, awaiting that value, and then awaiting the item's own SetValue
 * with it. One SetItemValue overload builds values from the item's current value, the enabling
 * state item's value and data containers. The other builds them from an agenda item instead and
 * covers fewer item types. Two extension methods turn per-field visibility and searchability flags
 * into UserListSearcherFields values, and SetStateItemValue fills enabling state items the same
 * way. Nothing is cached between calls; every result depends only on the arguments passed in.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Stateless helpers: each method reads only its arguments and writes its result through the
    /// item or state item it receives.
    /// </summary>
    internal static class TypeSwitchFunctions
    {
        /// <summary>
        /// Fills an item from runtime data: the item's own current Value, the enabling state item's
        /// Value and the data containers. Which extra inputs a case forwards depends on the item
        /// type. Category list, customer, list and product items also get
        /// categoryFilterDataContainer. Serial numbers also get configuration.PresetSerialNumber,
        /// and user list searchers get previousSteps. Photo, signature, GPS and PDF preview items
        /// get no data container at all.
        /// </summary>
        public static async Task SetItemValue(IItem item, IEnablingStateItem enablingStateItem,
            IItemValueFactory itemValueFactory,
            DataContainer dataContainer, DataContainer categoryFilterDataContainer,
            WorkflowConfiguration configuration, IStepBaseDescriber[] previousSteps)
        {
            // Cases are tested top to bottom, so an item that implements several of these
            // interfaces is handled only by the first matching case. An item of any other type
            // falls through with no factory call and no SetValue.
            switch (item)
            {
                // Every case follows the same two-step order: await the factory value, then await
                // SetValue. The item is updated only after its value is fully computed, so a
                // factory exception leaves the item unchanged.
                case ISerialNumberItem serialNumberItem:
                    // The "as" casts give null when the item's VariableDescriber is not the
                    // matching describer type. That null goes straight to the factory; the cast
                    // itself does not throw.
                    var serialNumberItemValue =
                        await itemValueFactory.GetSerialNumberItemValue(serialNumberItem.VariableDescriber as ISerialNumberVariableDescriber,
                            serialNumberItem.Value, enablingStateItem.Value, dataContainer,
                            configuration.PresetSerialNumber);
                    // SetValue is awaited before break, so this method's Task finishes only after
                    // the item has accepted its value.
                    await serialNumberItem.SetValue(serialNumberItemValue);
                    
                    break;
                case IStringTextItem stringTextItem:
                    var stringTextItemValue =
                        await itemValueFactory.GetStringTextItemValue(stringTextItem.VariableDescriber as IStringTextVariableDescriber, stringTextItem.Value, enablingStateItem.Value, dataContainer);
                    await stringTextItem.SetValue(stringTextItemValue);
                    
                    break;
                // Unlike the string and check cases, this call also forwards
                // categoryFilterDataContainer as its last argument, after dataContainer.
                case ICategoryListItem categoryListItem:
                    var categoryListItemValue =
                        await itemValueFactory.GetCategoryListItemValue(categoryListItem.VariableDescriber as ICategoryListVariableDescriber, categoryListItem.Value, enablingStateItem.Value, dataContainer, categoryFilterDataContainer);
                    await categoryListItem.SetValue(categoryListItemValue);
                    
                    break;
                case ICheckItem checkItem:
                    var checkItemValue =
                        await itemValueFactory.GetCheckItemValue(
                            checkItem.VariableDescriber as ICheckVariableDescriber, checkItem.Value,
                            enablingStateItem.Value, dataContainer);
                    await checkItem.SetValue(checkItemValue);
                    
                    break;
                // Customer items take the same five inputs as category list items, including the
                // category filter container.
                case ICustomerItem customerItem:
                    var customerItemValue =
                        await itemValueFactory.GetCustomerItemValue(customerItem.VariableDescriber as ICustomerVariableDescriber, customerItem.Value, enablingStateItem.Value, dataContainer, categoryFilterDataContainer);
                    await customerItem.SetValue(customerItemValue);
                    
                    break;
                case IDoubleTextItem doubleTextItem:
                    var doubleTextItemValue =
                        await itemValueFactory.GetDoubleTextItemValue(doubleTextItem.VariableDescriber as IDoubleTextVariableDescriber, doubleTextItem.Value, enablingStateItem.Value, dataContainer);
                    await doubleTextItem.SetValue(doubleTextItemValue);
                    
                    break;
                case IDateTimeItem dateTimeItem:
                    var dateTimeItemValue =
                        await itemValueFactory.GetDateTimeItemValue(dateTimeItem.VariableDescriber as IDateTimeVariableDescriber, dateTimeItem.Value, enablingStateItem.Value, dataContainer);
                    await dateTimeItem.SetValue(dateTimeItemValue);
                    
                    break;
                case IFixedListItem fixedListItem:
                    var fixedListItemValue =
                        await itemValueFactory.GetFixedListItemValue(fixedListItem.VariableDescriber as IFixedListVariableDescriber, fixedListItem.Value, enablingStateItem.Value, dataContainer);
                    await fixedListItem.SetValue(fixedListItemValue);
                    
                    break;
                case IIntegerTextItem integerTextItem:
                    var integerTextItemValue = await itemValueFactory.GetIntegerTextItemValue(
                        integerTextItem.VariableDescriber as IIntegerTextVariableDescriber,
                        integerTextItem.Value, enablingStateItem.Value, dataContainer);
                    await integerTextItem.SetValue(integerTextItemValue);
                    
                    break;
                case ILabelItem labelItem:
                    var labelItemValue = await itemValueFactory.GetLabelItemValue(labelItem.VariableDescriber as ILabelVariableDescriber, labelItem.Value, enablingStateItem.Value, dataContainer);
                    await labelItem.SetValue(labelItemValue);
                    
                    break;
                // List and product items also receive categoryFilterDataContainer alongside the
                // main container.
                case IListItem listItem:
                    var listItemValue =
                        await itemValueFactory.GetListItemValue(
                            listItem.VariableDescriber as IListVariableDescriber, listItem.Value,
                            enablingStateItem.Value, dataContainer, categoryFilterDataContainer);
                    await listItem.SetValue(listItemValue);
                    
                    break;
                case IProductItem productItem:
                    var productItemValue =
                        await itemValueFactory.GetProductItemValue(
                            productItem.VariableDescriber as IProductVariableDescriber, productItem.Value,
                            enablingStateItem.Value, dataContainer, categoryFilterDataContainer);
                    await productItem.SetValue(productItemValue);
                    
                    break;
                // The only case that uses previousSteps. It goes in ahead of dataContainer, and
                // categoryFilterDataContainer is not passed.
                case IUserListSearcherItem userListSearcherItem:
                    var userListSearcherItemValue =
                        await itemValueFactory.GetUserListSearcherItemValue(
                            userListSearcherItem.VariableDescriber as IUserListSearcherVariableDescriber,
                            userListSearcherItem.Value, enablingStateItem.Value, previousSteps, dataContainer);
                    await userListSearcherItem.SetValue(userListSearcherItemValue);
                    
                    break;
                // Photo, signature, GPS and PDF preview values come only from the describer, the
                // item's current value and the enabling state value. No data container is
                // involved.
                case IPhotoItem photoItem:
                    var photoItemValue =
                        await itemValueFactory.GetPhotoItemValue(
                            photoItem.VariableDescriber as IPhotoVariableDescriber, photoItem.Value,
                            enablingStateItem.Value);
                    await photoItem.SetValue(photoItemValue);
                    
                    break;
                case ISignatureItem signatureItem:
                    var signatureItemValue =
                        await itemValueFactory.GetSignatureItemValue(
                            signatureItem.VariableDescriber as ISignatureVariableDescriber, signatureItem.Value,
                            enablingStateItem.Value);
                    await signatureItem.SetValue(signatureItemValue);
                    
                    break;
                case IGpsItem gpsItem:
                    var gpsItemValue =
                        await itemValueFactory.GetGpsItemValue(
                            gpsItem.VariableDescriber as IGpsVariableDescriber, gpsItem.Value,
                            enablingStateItem.Value);
                    await gpsItem.SetValue(gpsItemValue);
                    
                    break;
                case IPdfPreviewItem pdfPreviewItem:
                    var pdfPreviewItemValue =
                        await itemValueFactory.GetPdfPreviewItemValue(
                            pdfPreviewItem.VariableDescriber as IPdfPreviewVariableDescriber, pdfPreviewItem.Value,
                            enablingStateItem.Value);
                    await pdfPreviewItem.SetValue(pdfPreviewItemValue);
                    
                    break;
            }
        }

        /// <summary>
        /// Fills an item from an agenda item rather than from data containers, and the item's own
        /// current Value is not passed. The agenda item is cast to the agenda interface matching
        /// each item type. If it is some other agenda type, the cast gives null and that null goes
        /// to the factory.
        /// </summary>
        public static async Task SetItemValue(IItem item, IEnablingStateItem enablingStateItem,
            IItemValueFactory itemValueFactory, IAgendaItem agendaItem, WorkflowConfiguration configuration)
        {
            
            // This switch handles ten item types. Check, date-time, user list searcher, photo,
            // signature, GPS and PDF preview items match no case here, so they are left without a
            // new value. Each case awaits the factory value before awaiting SetValue.
            switch (item)
            {
                // Preset serial number is still forwarded here, as in the data-container overload,
                // next to the serial-number agenda item.
                case ISerialNumberItem serialNumberItem:
                    var serialNumberItemValue =
                        await itemValueFactory.GetSerialNumberItemValue(
                            serialNumberItem.VariableDescriber as ISerialNumberVariableDescriber,
                            enablingStateItem.Value, agendaItem as ISerialNumberAgendaItem,
                            configuration.PresetSerialNumber);
                    await serialNumberItem.SetValue(serialNumberItemValue);
                    
                    break;
                case IStringTextItem stringTextItem:
                    var stringTextItemValue =
                        await itemValueFactory.GetStringTextItemValue(
                            stringTextItem.VariableDescriber as IStringTextVariableDescriber,
                            enablingStateItem.Value, agendaItem as IStringTextAgendaItem);
                    await stringTextItem.SetValue(stringTextItemValue);
                    
                    break;
                case ICategoryListItem categoryListItem:
                    var categoryListItemValue =
                        await itemValueFactory.GetCategoryListItemValue(
                            categoryListItem.VariableDescriber as ICategoryListVariableDescriber,
                            enablingStateItem.Value, agendaItem as ICategoryListAgendaItem);
                    await categoryListItem.SetValue(categoryListItemValue);
                    
                    break;
                case ICustomerItem customerItem:
                    var customerItemValue =
                        await itemValueFactory.GetCustomerItemValue(
                            customerItem.VariableDescriber as ICustomerVariableDescriber,
                            enablingStateItem.Value, agendaItem as ICustomerAgendaItem);
                    await customerItem.SetValue(customerItemValue);
                    
                    break;
                case IDoubleTextItem doubleTextItem:
                    var doubleTextItemValue =
                        await itemValueFactory.GetDoubleTextItemValue(
                            doubleTextItem.VariableDescriber as IDoubleTextVariableDescriber,
                            enablingStateItem.Value, agendaItem as IDoubleTextAgendaItem);
                    await doubleTextItem.SetValue(doubleTextItemValue);
                    
                    break;
                case IIntegerTextItem integerTextItem:
                    var integerTextItemValue =
                        await itemValueFactory.GetIntegerTextItemValue(
                            integerTextItem.VariableDescriber as IIntegerTextVariableDescriber,
                            enablingStateItem.Value, agendaItem as IIntegerTextAgendaItem);
                    await integerTextItem.SetValue(integerTextItemValue);
                    
                    break;
                case ILabelItem labelItem:
                    var labelItemValue =
                        await itemValueFactory.GetLabelItemValue(
                            labelItem.VariableDescriber as ILabelVariableDescriber,
                            enablingStateItem.Value, agendaItem as ILabelAgendaItem);
                    await labelItem.SetValue(labelItemValue);
                    
                    break;
                // The list case comes before the fixed-list case here, the reverse of the other
                // overload. The order matters only for an item that implements both interfaces.
                case IListItem listItem:
                    var listItemValue =
                        await itemValueFactory.GetListItemValue(listItem.VariableDescriber as IListVariableDescriber,
                            enablingStateItem.Value, agendaItem as IListAgendaItem);
                    await listItem.SetValue(listItemValue);
                    
                    break;
                case IFixedListItem fixedListItem:
                    var fixedListItemValue =
                        await itemValueFactory.GetFixedListItemValue(
                            fixedListItem.VariableDescriber as IFixedListVariableDescriber,
                            enablingStateItem.Value, agendaItem as IFixedListAgendaItem);
                    await fixedListItem.SetValue(fixedListItemValue);
                    
                    break;
                case IProductItem productItem:
                    var productItemValue =
                        await itemValueFactory.GetProductItemValue(
                            productItem.VariableDescriber as IProductVariableDescriber,
                            enablingStateItem.Value, agendaItem as IProductAgendaItem);
                    await productItem.SetValue(productItemValue);
                    
                    break;
            }
        }
        /// <summary>
        /// Extension method that collects every field whose visibility flag is set. The fields are
        /// added in a fixed order: code, then texts, numerics, integers, dates and bits, each
        /// numbered 1 to 3. For example, if only IsVisibleCode and IsVisibleBit3 are true, the
        /// result is [Code, Bit3]. With no flags set, the result is an empty list, not null.
        /// </summary>
        public static IEnumerable<UserListSearcherFields> GetVisibleFields(this UserListSearcherParamsVisibility parameters)
            {
                // A new list is built on every call, so callers can change the result without
                // affecting later calls.
                var visibleFields = new List<UserListSearcherFields>();
       
                // The checks are independent ifs, so any number of fields can be added, and each
                // field appears at most once.
                if(parameters.IsVisibleCode)visibleFields.Add(UserListSearcherFields.Code);
                if(parameters.IsVisibleText1)visibleFields.Add(UserListSearcherFields.Text1);
                if(parameters.IsVisibleText2)visibleFields.Add(UserListSearcherFields.Text2);
                if(parameters.IsVisibleText3)visibleFields.Add(UserListSearcherFields.Text3);
                if(parameters.IsVisibleNumeric1)visibleFields.Add(UserListSearcherFields.Numeric1);
                if(parameters.IsVisibleNumeric2)visibleFields.Add(UserListSearcherFields.Numeric2);
                if(parameters.IsVisibleNumeric3)visibleFields.Add(UserListSearcherFields.Numeric3);
                if(parameters.IsVisibleInteger1)visibleFields.Add(UserListSearcherFields.Integer1);
                if(parameters.IsVisibleInteger2)visibleFields.Add(UserListSearcherFields.Integer2);
                if(parameters.IsVisibleInteger3)visibleFields.Add(UserListSearcherFields.Integer3);
                if(parameters.IsVisibleDate1)visibleFields.Add(UserListSearcherFields.Date1);
                if(parameters.IsVisibleDate2)visibleFields.Add(UserListSearcherFields.Date2);
                if(parameters.IsVisibleDate3)visibleFields.Add(UserListSearcherFields.Date3);
                if(parameters.IsVisibleBit1)visibleFields.Add(UserListSearcherFields.Bit1);
                if(parameters.IsVisibleBit2)visibleFields.Add(UserListSearcherFields.Bit2);
                if(parameters.IsVisibleBit3)visibleFields.Add(UserListSearcherFields.Bit3);
                
               // The concrete List is returned through the IEnumerable interface; its order is the
               // order of the checks above.
               return visibleFields;
            }
       
            
        /// <summary>
        /// Extension method that returns exactly one field: the first flag that is set, in the same
        /// fixed order GetVisibleFields uses. For example, if IsSearchableText2 and
        /// IsSearchableDate1 are both true, it returns Text2, and Date1 is never reported.
        /// </summary>
        public static UserListSearcherFields GetSearchableField(this UserListSearcherParamsSearchability parameters)
        {
            // Each check returns at once, so earlier fields always take priority over later ones
            // when several flags are set.
            if(parameters.IsSearchableCode)return UserListSearcherFields.Code;
            if(parameters.IsSearchableText1)return UserListSearcherFields.Text1;
            if(parameters.IsSearchableText2)return UserListSearcherFields.Text2;
            if(parameters.IsSearchableText3)return UserListSearcherFields.Text3;
            if(parameters.IsSearchableNumeric1)return UserListSearcherFields.Numeric1;
            if(parameters.IsSearchableNumeric2)return UserListSearcherFields.Numeric2;
            if(parameters.IsSearchableNumeric3)return UserListSearcherFields.Numeric3;
            if(parameters.IsSearchableInteger1)return UserListSearcherFields.Integer1;
            if(parameters.IsSearchableInteger2)return UserListSearcherFields.Integer2;
            if(parameters.IsSearchableInteger3)return UserListSearcherFields.Integer3;
            if(parameters.IsSearchableDate1)return UserListSearcherFields.Date1;
            if(parameters.IsSearchableDate2)return UserListSearcherFields.Date2;
            if(parameters.IsSearchableDate3)return UserListSearcherFields.Date3;
            if(parameters.IsSearchableBit1)return UserListSearcherFields.Bit1;
            if(parameters.IsSearchableBit2)return UserListSearcherFields.Bit2;
            if(parameters.IsSearchableBit3)return UserListSearcherFields.Bit3;
            
            // Reached only when none of the 16 flags is set. Callers must make sure at least one
            // searchable flag is true or handle this exception.
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Fills a state item from the data container via the state item value factory, using the
        /// same await-value-then-SetValue order as SetItemValue.
        /// </summary>
        public static async Task SetStateItemValue(IStateItem stateItem, IStateItemValueFactory stateItemValueFactory, DataContainer dataContainer)
        {
            // Only IEnablingStateItem is handled; any other state item type gets no factory call
            // and keeps its value.
            switch (stateItem)
            {
                case IEnablingStateItem enablingStateItem:
                    // The describer is passed from stateItem without a cast, and the factory
                    // receives the same data container given to this method.
                    var enablingStateItemValue =
                        await stateItemValueFactory.GetEnablingStateItemValue(stateItem.VariableDescriber, dataContainer);
                    await enablingStateItem.SetValue(enablingStateItemValue);
               
                    break;
            }
        }
    }
}
