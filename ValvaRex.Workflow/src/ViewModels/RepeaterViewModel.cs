/*
 * Builds a table of columns and rows for one repeater step of a workflow, from the step's variable
 * describers, the filled-in repeater items and the agenda items. The constructor copies its inputs
 * and then runs Initialize, so the columns and rows are complete by the time the object is
 * returned. Column definitions are built first, because both row loaders join items to them on
 * input type and variable id and write each cell by column Name. Agenda rows are loaded before
 * value rows, so a value at an index that already has an agenda row fills that row and marks it
 * completed instead of adding a second one. DataSource hands the finished column and row lists to
 * a RepeaterDataSource that is created on first access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.Workflow;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
using IListItem = ValvaRex.Workflow.DocumentModel.IListItem;
using IUserListSearcherItem = ValvaRex.Workflow.DocumentModel.IUserListSearcherItem;

namespace ValvaRex.Workflow.ViewModels {
    /// <summary>
    /// Turns one repeater step's describers and items into a row-and-column view that callers reach
    /// through DataSource.
    /// </summary>
    internal class RepeaterViewModel : IRepeaterViewModel {

        /// <summary>
        /// Filled-in repeater item values. Several items can share an Index, and each distinct
        /// Index becomes one row in LoadValues.
        /// </summary>
        private readonly List<IItem> _RepeaterItems;
        private readonly List<IRepeaterFormulaItem> _RepeaterSummaryItems;
        /// <summary>
        /// Describers for every step. LoadColumnDefs and the join in LoadValues filter them to
        /// _CurrentStep.IdStep before use.
        /// </summary>
        private readonly List<IVariableDescriber> _VariableDescribers;
        /// <summary>
        /// Agenda items, grouped by Index into one agenda row each in LoadAgenda.
        /// </summary>
        private readonly List<IAgendaItem> _AgendaItems;
        /// <summary>
        /// Created on the first read of DataSource and reused after that, so it is built over the
        /// lists that Initialize has already filled.
        /// </summary>
        private RepeaterDataSource _RepeaterDataSource;
        /// <summary>
        /// Column definitions in describer Order. Product and user-list variables can add several
        /// columns each, and those columns share one IdVariable but differ by KeyType.
        /// </summary>
        private readonly List<RepeaterColumnDefinition> _ColumnDefinitions;
        /// <summary>
        /// Agenda rows come first, followed by rows that only have repeater values, in the order
        /// each Index first appears.
        /// </summary>
        private readonly List<RepeaterRow> _Rows;
        private readonly ICenter _Center;
        private readonly IUser _User;
        /// <summary>
        /// Its IdStep picks which describers become columns and which describer supplies a repeater
        /// item's input type in the LoadValues join.
        /// </summary>
        private readonly IRepeaterStepDescriber _CurrentStep;
        private readonly IModelSession _ModelSession;
        private readonly IReadOnlyStepNavigator _Navigator;
        private readonly IFormula _Formula;
        private readonly IDataContainerBuilder _DataContainerBuilder;


        /// <summary>
        /// Exposes the repeater table. The getter hands over the same _ColumnDefinitions and _Rows
        /// lists that Initialize filled.
        /// </summary>
        public RepeaterDataSource DataSource
        {
            get
            {
                // Lazy creation. The first read builds the source, and every later read returns
                // that same instance.
                if (_RepeaterDataSource == null) {
                    _RepeaterDataSource = new RepeaterDataSource(_ColumnDefinitions, _Rows);
                }
                return _RepeaterDataSource;
            }
        }

        /// <summary>
        /// Stores the inputs and then builds the columns and rows at once. The enumerable arguments
        /// are read once here by ToList, so changes to the caller's sequences afterwards are not
        /// seen.
        /// </summary>
        public RepeaterViewModel(IEnumerable<IItem> repeaterInstanceVariables, IEnumerable<IRepeaterFormulaItem> repeaterSummaryInstanceVariables,
                                 IEnumerable<IVariableDescriber> variableDescribers, IEnumerable<IAgendaItem> agendaItems,
                                 ICenter center, IUser user, IRepeaterStepDescriber currentStep, IFormula formula,
                                 IModelSession modelSession, IReadOnlyStepNavigator navigator,
                                 IDataContainerBuilder dataContainerBuilder) {

            // ToList fixes each sequence so the repeated LINQ queries in the loaders read the same
            // items every time. A null enumerable argument makes ToList throw
            // ArgumentNullException.
            this._RepeaterItems = repeaterInstanceVariables.ToList();
            this._VariableDescribers = variableDescribers.ToList();
            this._AgendaItems = agendaItems.ToList();
            this._Center = center;
            this._User = user;
            this._ColumnDefinitions = new List<RepeaterColumnDefinition>();
            this._Rows = new List<RepeaterRow>();
            this._CurrentStep = currentStep;
            this._ModelSession = modelSession;
            this._Navigator = navigator;
            this._RepeaterSummaryItems = repeaterSummaryInstanceVariables.ToList();
            this._Formula = formula;
            this._DataContainerBuilder = dataContainerBuilder;
            // This must stay after every field assignment, because LoadColumnDefs and the loaders
            // read _VariableDescribers, _CurrentStep and the item lists.
            this.Initialize();
        }

        /// <summary>
        /// Columns must exist before rows. The row loaders join items against _ColumnDefinitions,
        /// so loading rows first would produce rows with no cells.
        /// </summary>
        private void Initialize() {
            LoadColumnDefs();
            LoadRows();
        }

        /// <summary>
        /// Adds column definitions for the current step's describers, following their Order. Each
        /// input type maps to a fixed key type. Product and UserListSearcher variables expand into
        /// one column per visible field, and input types with no case here get no column.
        /// </summary>
        private void LoadColumnDefs() {
            // Only the first SerialNumber describer in Order gets the Value key type and the extra
            // true argument. Any later SerialNumber columns are built like plain text columns.
            bool hasSerialNumber = false;
            // Restricting to the current step and sorting by Order sets the left-to-right column
            // order. The final ToList makes one pass over the sorted result.
            foreach (var mv in _VariableDescribers.Where(mv => mv.IdStep == _CurrentStep.IdStep).OrderBy(mv => mv.Order).ToList()) {
                bool isVisible = true;
                // A describer that cannot carry a GUI mode is always visible. For one that can,
                // only GuiMode Hidden makes the column invisible.
                if (mv is IGuiModeSettableVariableDescriber) {
                    isVisible = ((IGuiModeSettableVariableDescriber)mv).GuiMode != ModelVariable.GuiModeValues.Hidden;
                }

                // Every column here is declared with typeof(string), whatever kind of value
                // LoadValues later writes into its cells.
                switch (mv.InputType) {
                    // Customer columns use the TxFullName key type. LoadValues fills them with the
                    // registry customer's full name.
                    case ModelVariable.InputTypes.Customer:
                        _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable, ModelVariable.KeyTypes.TxFullName));
                        break;
                    case ModelVariable.InputTypes.SerialNumber:
                        // The first time through, hasSerialNumber is false, so this falls to the
                        // else branch, which sets the flag and adds the keyed column. Every later
                        // SerialNumber describer takes this branch.
                        if (hasSerialNumber) {
                            _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable));
                        } else {
                            hasSerialNumber = true;
                            _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable, ModelVariable.KeyTypes.Value, true));
                        }
                        break;
                    // Text columns get no key type argument. The value written depends on the
                    // item's ValueType in LoadValues.
                    case ModelVariable.InputTypes.Text:
                        _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable));
                        break;
                    // The four list-style input types share one column shape with the Dsc key
                    // type, and each is shown by its description.
                    case ModelVariable.InputTypes.DropDownList:
                    case ModelVariable.InputTypes.Radio:
                    case ModelVariable.InputTypes.CategoryDropDownList:
                    case ModelVariable.InputTypes.CategoryRadio:
                        _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable, ModelVariable.KeyTypes.Dsc));
                        break;
                    // DateTime and Label both use the Value key type. DateTime cells are later
                    // formatted as text by picker mode.
                    case ModelVariable.InputTypes.DateTime:
                        _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable, ModelVariable.KeyTypes.Value));
                        break;
                    case ModelVariable.InputTypes.Label:
                        _ColumnDefinitions.Add(new RepeaterColumnDefinition(mv.Name, mv.InputType, typeof(string), isVisible, mv.IdVariable, ModelVariable.KeyTypes.Value));
                        break;
                    // A hidden Product describer adds no columns at all. A visible one adds up to
                    // five columns, one for each of description, barcode, quantity, unit of
                    // measure and total that its ProductParamsVisibility switches on.
                    case ModelVariable.InputTypes.Product:
                        if (isVisible) {
                            // The code expects every Product describer to implement
                            // IProductVariableDescriber. Otherwise productVar is null when its
                            // visibility flags are read.
                            var productVar = mv as IProductVariableDescriber;
                            {
                                // Each sub-column is named with the variable Name, a space, then
                                // the key type's GetValvaRexValue text, and is always marked
                                // visible. For example, a variable named Item with only
                                // description and quantity visible yields two columns sharing its
                                // IdVariable.
                                if (productVar.ProductParamsVisibility.IsVisibleDescription)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Description.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Description));

                                if (productVar.ProductParamsVisibility.IsVisibleSerialNumber)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Barcode.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Barcode));

                                if (productVar.ProductParamsVisibility.IsVisibleQuantity)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Qty.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Qty));

                                if (productVar.ProductParamsVisibility.IsVisibleUnitOfMeasure)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Um.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Um));

                                if (productVar.ProductParamsVisibility.IsVisibleTotal)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Total.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Total));
                            }
                        }
                        break;
                    // A visible UserListSearcher describer adds up to sixteen optional columns
                    // (code plus three each of text, integer, numeric, date and bit), then always
                    // an AvailableItems column. A hidden one adds nothing.
                    case ModelVariable.InputTypes.UserListSearcher:
                        if (isVisible) {
                            // The code expects every UserListSearcher describer to implement
                            // IUserListSearcherVariableDescriber. Otherwise userlist is null when
                            // its visibility flags are read.
                            var userlist = mv as IUserListSearcherVariableDescriber;
                            {
                                if (userlist.UserListSearcherParamsVisibility.IsVisibleCode)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.UserListItemCode.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.UserListItemCode));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleText1)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Text1.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Text1));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleText2)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Text2.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Text2));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleText3)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Text3.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Text3));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleInteger1)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Integer1.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Integer1));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleInteger2)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Integer2.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Integer2));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleInteger3)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Integer3.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Integer3));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleNumeric1)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Numeric1.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Numeric1));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleNumeric2)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Numeric2.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Numeric2));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleNumeric3)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Numeric3.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Numeric3));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleDate1)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Date1.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Date1));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleDate2)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Date2.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Date2));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleDate3)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Date3.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Date3));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleBit1)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Bit1.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Bit1));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleBit2)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Bit2.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Bit2));

                                if (userlist.UserListSearcherParamsVisibility.IsVisibleBit3)
                                    _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.Bit3.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.Bit3));
                                // This column is added with no visibility check, so every visible
                                // user-list variable has at least this one column.
                                _ColumnDefinitions.Add(new RepeaterColumnDefinition($"{mv.Name} {ModelVariable.KeyTypes.AvailableItems.GetValvaRexValue()}", mv.InputType, typeof(string), true, mv.IdVariable, ModelVariable.KeyTypes.AvailableItems));
                            }                         
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// LoadAgenda must run before LoadValues, because LoadValues looks up rows already in _Rows
        /// by Index to merge repeater values into agenda rows.
        /// </summary>
        private void LoadRows() {
            LoadAgenda();
            LoadValues();
            ValidateRows();
        }

        private void ValidateRows() {
        }

        /// <summary>
        /// For each distinct Index in the repeater items, reuses the agenda row with that Index or
        /// starts a new row. It then writes one cell for every pairing of a column with an item
        /// whose input type and variable id match.
        /// </summary>
        private void LoadValues() {
            // GroupBy keeps the order in which each Index first appears, so new rows are appended
            // in that order. For example, items with indexes 2, 0, 2 give the sequence 2, 0.
            var indexes = _RepeaterItems.GroupBy(item => item.Index).Select(gr => gr.Key).ToList();
            foreach (var index in indexes) {
                RepeaterRow row;
                // A matching row can only come from LoadAgenda, since rows created here are added
                // at the end of their own pass. Marking its AgendaInfo as Completed records that
                // the agenda entry now has values.
                if (_Rows.Any(r => r.Index == index)) {
                    row = _Rows.FirstOrDefault(r => r.Index == index);
                    row.RowInfo.AgendaInfo.Completed = true;
                } else {
                    // A row made here gets a RowInfo built with null, unlike the
                    // RepeaterRowAgendaInfo that agenda rows carry. The null check at the end of
                    // the loop relies on that difference.
                    row = new RepeaterRow(_ColumnDefinitions, index);
                    row.RowInfo = new RepeaterRowInfo(null);
                }


                // Joins columns to this Index's items on input type and variable id. The item's
                // input type comes from the current step's describer with the same IdVariable, so
                // an item with no such describer makes .InputType throw. A Product item matches
                // each of its product columns, giving one result per sub-column, and KeyType
                // selects the field.
                var items = (from colDef in _ColumnDefinitions
                                 join iv in _RepeaterItems.Where(item => item.Index == index)
                                 on new { InputType = colDef.InputType, IdVariable = colDef.IdVariable }
                                 equals new { InputType = _VariableDescribers.FirstOrDefault(mv => mv.IdVariable == iv.VariableDescriber.IdVariable
                                             && mv.IdStep == _CurrentStep.IdStep).InputType, IdVariable = iv.VariableDescriber.IdVariable }
                                 select new { InputType = colDef.InputType, Name = colDef.Name, InstanceVariable = iv, KeyType = colDef.KeyType }).ToList();
                // Results come in column order, because a LINQ join yields outer elements (the
                // columns) first. Cells are written in the same left-to-right order as the
                // columns.
                foreach (var item in items) {
                    switch (item.InputType) {
                        case ModelVariable.InputTypes.SerialNumber:
                            // The cell gets the serial number item's inner Value.
                            row[item.Name] = ((ISerialNumberItem)item.InstanceVariable).Value.Value;
                            break;
                        case ModelVariable.InputTypes.Text:
                            // The cast depends on the describer's ValueType: Text stores a string,
                            // Number an integer value and Float a double value.
                            switch (item.InstanceVariable.VariableDescriber.ValueType) {
                                case ModelVariable.ValueTypes.Text:
                                    row[item.Name] = ((IStringTextItem)item.InstanceVariable).Value.Value;
                                    break;
                                case ModelVariable.ValueTypes.Number:
                                    row[item.Name] = ((IIntegerTextItem)item.InstanceVariable).Value.Value;
                                    break;
                                case ModelVariable.ValueTypes.Float:
                                    row[item.Name] = ((IDoubleTextItem)item.InstanceVariable).Value.Value;
                                    break;
                                default:
                                    // Any other ValueType on a Text input stops loading with a
                                    // plain Exception, so a describer with an unlisted value type
                                    // makes construction fail.
                                    throw new Exception();
                            }

                            break;
                        case ModelVariable.InputTypes.Customer:
                            var customerItem = (ICustomerItem)item.InstanceVariable;
                            // A name is shown only when a registry customer exists and its
                            // CustomerRevision is not Guid.Empty. Otherwise the cell is set to an
                            // empty string rather than left unset.
                            if (customerItem.Value.RegistryCustomerValue != null
                                && customerItem.Value.RegistryCustomerValue.CustomerRevision != Guid.Empty)
                            {
                                row[item.Name] = customerItem.Value.RegistryCustomerValue.FullName;
                            }
                            else
                            {
                                row[item.Name] = string.Empty;
                            }
                            break;
                        case ModelVariable.InputTypes.DropDownList:
                        case ModelVariable.InputTypes.Radio:
                            // IListItem is tried first and IFixedListItem second. An item that is
                            // neither leaves the cell untouched.
                            var listItem = item.InstanceVariable as IListItem;
                            if (listItem != null) {
                                row[item.Name] = listItem.Value.Description;
                            } else {
                                var fixedListItem = item.InstanceVariable as IFixedListItem;
                                if (fixedListItem != null) {
                                    row[item.Name] = fixedListItem.Value.Description;
                                }
                            }
                            break;
                        case ModelVariable.InputTypes.CategoryDropDownList:
                        case ModelVariable.InputTypes.CategoryRadio:
                            // Category inputs are cast directly, so their items must implement
                            // ICategoryListItem.
                            var catListItem = (ICategoryListItem)item.InstanceVariable;
                            row[item.Name] = catListItem.Value.Description;
                            break;
                        case ModelVariable.InputTypes.Label:
                            var labelItem = (ILabelItem)item.InstanceVariable;
                            row[item.Name] = labelItem.Value.Value;
                            break;
                        case ModelVariable.InputTypes.DateTime:
                            var dtItem = (IDateTimeItem)item.InstanceVariable;
                            // No value clears the cell. With the Date picker mode only the short
                            // date is written. With DateTime the short date is followed by a space
                            // and TimeOfDay, so half past two in the afternoon appends 14:30:00.
                            // Any other mode leaves the cell unset.
                            if (!dtItem.Value.Value.HasValue)
                            {
                                row[item.Name] = null;
                            }
                            else
                            {
                                if (((IDateTimeVariableDescriber)dtItem.VariableDescriber).DateTimePickerMode == ModelVariable.DateTimePickerModeValues.Date)
                                {
                                    // The "d" format is the short date pattern of the current
                                    // culture, so the text differs between cultures.
                                    row[item.Name] = dtItem.Value.Value.Value.Date.ToString("d");
                                }
                                else if (((IDateTimeVariableDescriber)dtItem.VariableDescriber).DateTimePickerMode == ModelVariable.DateTimePickerModeValues.DateTime)
                                {
                                    row[item.Name] = $"{dtItem.Value.Value.Value.Date.ToString("d")} {dtItem.Value.Value.Value.TimeOfDay.ToString()}";
                                }
                            }
                            break;
                        case ModelVariable.InputTypes.Product:
                            // Tells whether a registry product is attached. Description, barcode
                            // and unit of measure prefer the registry product and fall back to
                            // ProductValue. Quantity and total always come from ProductValue.
                            var regProductValue = ((IProductItem)item.InstanceVariable).Value.RegistryProductValue != null;
                            switch (item.KeyType) {
                                case ModelVariable.KeyTypes.Description:
                                    var description = regProductValue ? ((IProductItem)item.InstanceVariable).Value.RegistryProductValue?.Description : ((IProductItem)item.InstanceVariable).Value.ProductValue?.Description;
                                    row[item.Name] = description;
                                    break;
                                case ModelVariable.KeyTypes.Barcode:
                                    var barcode = regProductValue ? ((IProductItem)item.InstanceVariable).Value.RegistryProductValue?.Barcode : ((IProductItem)item.InstanceVariable).Value.ProductValue?.Barcode;
                                    row[item.Name] = barcode;
                                    break;
                                case ModelVariable.KeyTypes.Qty:
                                    // Quantity and total are null when ProductValue is null, even
                                    // if a registry product exists.
                                    row[item.Name] = ((IProductItem)item.InstanceVariable).Value.ProductValue?.Quantity;
                                    break;
                                case ModelVariable.KeyTypes.Um:
                                    var unitOfMeasure = regProductValue ? ((IProductItem)item.InstanceVariable).Value.RegistryProductValue?.UnitOfMeasure : ((IProductItem)item.InstanceVariable).Value.ProductValue?.UnitOfMeasure;
                                    row[item.Name] = unitOfMeasure;
                                    break;
                                case ModelVariable.KeyTypes.Total:
                                    row[item.Name] = ((IProductItem)item.InstanceVariable).Value.ProductValue?.Total;
                                    break;
                            }
                            break;

                        case ModelVariable.InputTypes.UserListSearcher:
                            // Each user-list column copies the field named by its KeyType from the
                            // item's value. Dates are turned into text, and every other field is
                            // stored as it is.
                            switch (item.KeyType) {
                                case ModelVariable.KeyTypes.UserListItemCode:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.UserListItemCode;
                                    break;
                                case ModelVariable.KeyTypes.Text1:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Text1;
                                    break;
                                case ModelVariable.KeyTypes.Text2:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Text2;
                                    break;
                                case ModelVariable.KeyTypes.Text3:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Text3;
                                    break;
                                case ModelVariable.KeyTypes.Integer1:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Integer1;
                                    break;
                                case ModelVariable.KeyTypes.Integer2:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Integer2;
                                    break;
                                case ModelVariable.KeyTypes.Integer3:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Integer3;
                                    break;
                                case ModelVariable.KeyTypes.Numeric1:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Numeric1;
                                    break;
                                case ModelVariable.KeyTypes.Numeric2:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Numeric2;
                                    break;
                                case ModelVariable.KeyTypes.Numeric3:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Numeric3;
                                    break;
                                case ModelVariable.KeyTypes.Date1:
                                    // User-list dates always get the short date plus the time of
                                    // day, with no picker-mode check. A null date writes null to
                                    // the cell.
                                    var d1 = ((IUserListSearcherItem)item.InstanceVariable).Value.Date1;
                                    if (d1 == null)
                                    {
                                        row[item.Name] = null;
                                    }
                                    else
                                    {
                                        row[item.Name] = $"{d1.Value.Date.ToString("d")} {d1.Value.TimeOfDay.ToString()}";
                                    }
                                    break;
                                case ModelVariable.KeyTypes.Date2:
                                    var d2 = ((IUserListSearcherItem)item.InstanceVariable).Value.Date2;
                                    if (d2 == null)
                                    {
                                        row[item.Name] = null;
                                    }
                                    else
                                    {
                                        row[item.Name] = $"{d2.Value.Date.ToString("d")} {d2.Value.TimeOfDay.ToString()}";
                                    }
                                    break;
                                case ModelVariable.KeyTypes.Date3:
                                    var d3 = ((IUserListSearcherItem)item.InstanceVariable).Value.Date3;
                                    if (d3 == null)
                                    {
                                        row[item.Name] = null;
                                    }
                                    else
                                    {
                                        row[item.Name] = $"{d3.Value.Date.ToString("d")} {d3.Value.TimeOfDay.ToString()}";
                                    }
                                    break;
                                case ModelVariable.KeyTypes.Bit1:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Bit1;
                                    break;
                                case ModelVariable.KeyTypes.Bit2:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Bit2;
                                    break;
                                case ModelVariable.KeyTypes.Bit3:
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.Bit3;
                                    break;
                                case ModelVariable.KeyTypes.AvailableItems:
                                    // The AVAILABLE_ITEMS column shows the AvailableItems flag.
                                    row[item.Name] = ((IUserListSearcherItem)item.InstanceVariable).Value.AvailableItems;
                                    break;
                            }
                            break;
                    }
                }

                // Only rows created in this pass have a null AgendaInfo. Agenda rows are already
                // in _Rows, and this check keeps them from being added a second time.
                if (row.RowInfo.AgendaInfo == null) {
                    _Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Creates one row for each distinct agenda Index and fills its cells from the agenda items
        /// through the same column join. Every row is added to _Rows, so these rows come first in
        /// the table.
        /// </summary>
        private void LoadAgenda() {
            // Distinct agenda indexes in order of first appearance, so each Index yields exactly
            // one agenda row.
            var indexes = _AgendaItems.GroupBy(evtObject => evtObject.Index).Select(gr => gr.Key).ToList();
            foreach (var PrIndex in indexes) {
                var row = new RepeaterRow(_ColumnDefinitions, PrIndex);
                // Giving the row a non-null agenda info marks it as an agenda row. LoadValues
                // later sets Completed on it and skips re-adding it.
                row.RowInfo = new RepeaterRowInfo(new RepeaterRowAgendaInfo());
                var items = (from colDef in _ColumnDefinitions join eo in _AgendaItems.Where(eo => eo.Index == PrIndex)
                             on new { InputType = colDef.InputType, IdVariable = colDef.IdVariable }
                             equals new {
                                 // Unlike LoadValues, the join takes the input type from the
                                 // agenda item's own describer, with no lookup in
                                 // _VariableDescribers.
                                 InputType = eo.VariableDescriber.InputType,
                                 IdVariable = eo.VariableDescriber.IdVariable
                             } select new {
                                 InputType = colDef.InputType,
                                 Name = colDef.Name,
                                 KeyType = colDef.KeyType,
                                 AgendaItem = eo
                             } ).ToList();
                foreach (var item in items) {
                    switch (item.InputType) {
                        case ModelVariable.InputTypes.SerialNumber:
                            row[item.Name] = ((ISerialNumberAgendaItem)item.AgendaItem).Value.Value;
                            break;
                        case ModelVariable.InputTypes.Text:
                            // Same ValueType split as for repeater values. A Text agenda item with
                            // an unlisted ValueType throws and stops construction.
                            switch (item.AgendaItem.VariableDescriber.ValueType) {
                                case ModelVariable.ValueTypes.Text:
                                    row[item.Name] = ((IStringTextAgendaItem)item.AgendaItem).Value.Value;
                                    break;
                                case ModelVariable.ValueTypes.Number:
                                    row[item.Name] = ((IIntegerTextAgendaItem)item.AgendaItem).Value.Value;
                                    break;
                                case ModelVariable.ValueTypes.Float:
                                    row[item.Name] = ((IDoubleTextAgendaItem)item.AgendaItem).Value.Value;
                                    break;
                                default:
                                    throw new Exception();
                            }

                            break;
                        case ModelVariable.InputTypes.Customer:
                            // Reads the registry customer's full name directly, with no check for
                            // a missing registry value or an empty revision. Agenda customer items
                            // are expected to carry one.
                            row[item.Name] = ((ICustomerAgendaItem)item.AgendaItem).Value.RegistryCustomerValue.FullName;
                            break;
                        case ModelVariable.InputTypes.DropDownList:
                        case ModelVariable.InputTypes.Radio:
                            // Fixed-list agenda items are checked first. Anything else is cast to
                            // IListAgendaItem, so it must implement that interface.
                            if (item.AgendaItem is IFixedListAgendaItem)
                                row[item.Name] = ((IFixedListAgendaItem)item.AgendaItem).Value.Description;
                            else
                                row[item.Name] = ((IListAgendaItem)item.AgendaItem).Value.Description;
                            break;
                        case ModelVariable.InputTypes.CategoryDropDownList:
                        case ModelVariable.InputTypes.CategoryRadio:
                            row[item.Name] = ((ICategoryListAgendaItem)item.AgendaItem).Value.Description;
                            break;
                        case ModelVariable.InputTypes.Label:
                            var labelItem = (ILabelAgendaItem)item.AgendaItem;
                            row[item.Name] = labelItem.Value.Value;
                            break;
                        case ModelVariable.InputTypes.DateTime:
                            // A missing agenda date clears the cell. Otherwise DATE shows the short
                            // date and DATE_TIME appends the time of day. Other modes leave the cell
                            // unset.
                            if (!((IDateTimeAgendaItem)item.AgendaItem).Value.Value.HasValue)
                            {
                                row[item.Name] = null;
                            }
                            else if (((IDateTimeVariableDescriber)item.AgendaItem.VariableDescriber).DateTimePickerMode == ModelVariable.DateTimePickerModeValues.Date)
                            {
                                row[item.Name] = ((IDateTimeAgendaItem)item.AgendaItem).Value.Value.Value.Date.ToString("d");
                            }
                            else if (((IDateTimeVariableDescriber)item.AgendaItem.VariableDescriber).DateTimePickerMode == ModelVariable.DateTimePickerModeValues.DateTime)
                            {
                                row[item.Name] = $"{((IDateTimeAgendaItem)item.AgendaItem).Value.Value.Value.Date.ToString("d")} {((IDateTimeAgendaItem)item.AgendaItem).Value.Value.Value.TimeOfDay.ToString()}";
                            }
                            break;
                        case ModelVariable.InputTypes.Product:                        
                            switch (item.KeyType) {
                                case ModelVariable.KeyTypes.Description:
                                    // Description, barcode and unit of measure prefer the registry
                                    // product and fall back to ProductValue. If both are missing
                                    // the cell gets null.
                                    var description = ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue != null ? ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue.Description : ((IProductAgendaItem)item.AgendaItem).Value.ProductValue?.Description;
                                    row[item.Name] = description;
                                    break;
                                case ModelVariable.KeyTypes.Barcode:
                                    var barcode = ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue != null ? ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue.Barcode : ((IProductAgendaItem)item.AgendaItem).Value.ProductValue?.Barcode;
                                    row[item.Name] = barcode;
                                    break;
                                case ModelVariable.KeyTypes.Qty:
                                    // Here quantity also prefers the registry product, while total
                                    // still comes only from ProductValue. There is no
                                    // UserListSearcher case in this switch, so those columns stay
                                    // unset in agenda rows.
                                    double? quantity = ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue != null ? ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue.Quantity : ((IProductAgendaItem)item.AgendaItem).Value.ProductValue?.Quantity;
                                    row[item.Name] = quantity;
                                    break;
                                case ModelVariable.KeyTypes.Um:
                                    var unitOfMeasure = ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue != null ? ((IProductAgendaItem)item.AgendaItem).Value.RegistryProductValue.UnitOfMeasure : ((IProductAgendaItem)item.AgendaItem).Value.ProductValue?.UnitOfMeasure;
                                    row[item.Name] = unitOfMeasure;
                                    break;
                                case ModelVariable.KeyTypes.Total:
                                    row[item.Name] = ((IProductAgendaItem)item.AgendaItem).Value.ProductValue?.Total;
                                    break;
                            }
                            break;
                    }
                }
                // Every agenda row is added, including one whose items matched no column and so
                // has no cells set.
                _Rows.Add(row);
            }
        }
    }
}
