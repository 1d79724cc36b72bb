/*
 * Presents one workflow variable whose value is a row picked from a user list, tracking the list
 * code, the selected row's code, text, numeric, integer, date and bit fields, and the
 * available-items flag. A new value set by the client through SetUserListItemValue and one
 * arriving as a change of the bound item both go through SetUserListValueInternal. That method
 * evaluates the list and filter formulas, asks the repository whether the row is acceptable, and
 * writes the accepted row, or an empty value, back to the item. Dates are held in engine time and
 * converted to or from client time where values enter and leave the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Data;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Exceptions;
using static Conditions.Condition;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Formula.Model;
using IUserListSearcherItem = ValvaRex.Workflow.DocumentModel.IUserListSearcherItem;

namespace ValvaRex.Workflow.ViewModels
{
    internal class UserListSearcherViewModel : WorkflowViewModel, IUserListSearcherViewModel
    {
        private readonly IUserListSearcherItem _UserListSearcherItem;
        private readonly IUserListSearcherAgendaItem _UserListSearcherAgendaItem;
        private readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;
        /// <summary>
        /// Evaluates the user list formula and the optional filter formula inside
        /// SetUserListValueInternal.
        /// </summary>
        private readonly IFormula _Formula;
        private readonly IDataContainerBuilder _DataContainerBuilder;
        /// <summary>
        /// Yields the additional user list properties for a list code and the previous steps;
        /// called when building FilterData and again on every repository validation.
        /// </summary>
        private readonly Func<string, IStepBaseDescriber[], IEnumerable<IUserListValuesProperties>> _AdditionalUserListFunction;
        /// <summary>
        /// Previous steps, previous variable describers and the current step are passed to the data
        /// container builder each time a formula context is needed.
        /// </summary>
        private readonly IStepBaseDescriber[] _PreviousSteps;
        private readonly IEnumerable<IVariableDescriber> _PreviousVariableDescribers;
        private readonly ICommonStep _CurrentStep;
        /// <summary>
        /// Center and user ids are sent to the repository with every validation.
        /// </summary>
        private readonly ICenter _Center;
        private readonly IUser _User;
        /// <summary>
        /// Zone the client sends and reads dates in; when it equals the engine zone, no date
        /// conversion happens in either direction.
        /// </summary>
        private readonly TimeZoneInfo _ClientTimeZoneInfo;
        private readonly TimeZoneInfo _EngineTimeZoneInfo;
        /// <summary>
        /// Replaced by the describer's visible fields during construction and passed to the
        /// repository on each validation.
        /// </summary>
        private List<UserListSearcherFields> _VisibleFields;
        private UserListSearcherFields _SearchField;
        /// <summary>
        /// Selected row in engine time; null until Initialize or an item change sets it, and the
        /// empty value after the repository rejects a row.
        /// </summary>
        private UserListSearcherValue _CurrentUserListSearcherValue;
        /// <summary>
        /// List code produced by the user list formula or copied from the bound item.
        /// </summary>
        private string _CurrentUserList;
        private bool _AvailableItems;

        /// <summary>
        /// Built anew on every read: a fresh data container, recomputing or not as the describer
        /// says, the describer's filter formula, and the additional properties for the current list
        /// code. A null filter formula yields a null container, since UserListFilterData drops it.
        /// </summary>
        public IUserListFilterData FilterData
        {
            get
            {
                var cast = _UserListSearcherItem.VariableDescriber as IUserListSearcherVariableDescriber;
                DataContainer dataContainer = null;
                if (cast.IsRecomputingEnabler)
                {
                    dataContainer = _DataContainerBuilder.CreateForRecomputingUserListSearcherFilterFormula(_PreviousSteps, _PreviousVariableDescribers, _CurrentStep);
                }
                else
                {
                    dataContainer = _DataContainerBuilder.CreateForUserListSearcherFilterFormula(_PreviousSteps, _PreviousVariableDescribers, _CurrentStep);
                }
                return new UserListFilterData(cast.UserListFilterFormula, dataContainer, _AdditionalUserListFunction(_CurrentUserList, _PreviousSteps));
            }
        }

        public string CurrentUserList => _CurrentUserList;

        public UserListSearcherValue CurrentUserListSearcherValue
        {
            get
            {
                // Returns the stored value unchanged when unset or when both zones match;
                // otherwise returns a copy with the three dates moved from engine to client time,
                // leaving the stored value in engine time. Example: engine on UTC, client on
                // UTC+2, a stored 10:00 reads as 12:00.
                if (_CurrentUserListSearcherValue == null || _ClientTimeZoneInfo.Equals(_EngineTimeZoneInfo))
                    return _CurrentUserListSearcherValue;

                DateTime? date1 = _CurrentUserListSearcherValue.Date1;
                DateTime? date2 = _CurrentUserListSearcherValue.Date2;
                DateTime? date3 = _CurrentUserListSearcherValue.Date3;

                if (date1 != null)
                    date1 = TimeZoneInfo.ConvertTime(date1.Value, _EngineTimeZoneInfo, _ClientTimeZoneInfo);

                if (date2 != null)
                    date2 = TimeZoneInfo.ConvertTime(date2.Value, _EngineTimeZoneInfo, _ClientTimeZoneInfo);

                if (date3 != null)
                    date3 = TimeZoneInfo.ConvertTime(date3.Value, _EngineTimeZoneInfo, _ClientTimeZoneInfo);

                // Only the dates differ from the stored value; every other field is copied as is.
                return new UserListSearcherValue(_CurrentUserListSearcherValue.Code, _CurrentUserListSearcherValue.Text1, _CurrentUserListSearcherValue.Text2,
                    _CurrentUserListSearcherValue.Text3, _CurrentUserListSearcherValue.Numeric1, _CurrentUserListSearcherValue.Numeric2, _CurrentUserListSearcherValue.Numeric3,
                    _CurrentUserListSearcherValue.Integer1, _CurrentUserListSearcherValue.Integer2, _CurrentUserListSearcherValue.Integer3, date1,
                    date2, date3, _CurrentUserListSearcherValue.Bit1, _CurrentUserListSearcherValue.Bit2, _CurrentUserListSearcherValue.Bit3);

            }
        }
        public UserListSearcherFields SearchField => _SearchField;

        public IEnumerable<UserListSearcherFields> VisibleFields => _VisibleFields;

        public bool AvailableItems => _AvailableItems;

        #region Constructor

        public UserListSearcherViewModel(IEnablingStateItem enablingStateItem, 
                                         IUserListSearcherItem userListSearcherItem,
                                         IUserListSearcherAgendaItem userListSearcherAgendaItem,
                                         IUserListSearcherItemRepository userListSearcherItemRepository,
                                         Func<string, IStepBaseDescriber[], IEnumerable<IUserListValuesProperties>> additionalUserListFunction,
                                         IFormula formula,
                                         IDataContainerBuilder dataContainerBuilder,
                                         IStepBaseDescriber[] previousSteps,
                                         IEnumerable<IVariableDescriber> previousVariableDescribers,
                                         ICommonStep currentStep,
                                         ICenter center,
                                         IUser user,
                                         TimeZoneInfo clientTimeZoneInfo,
                                         TimeZoneInfo engineTimeZoneInfo) : base(userListSearcherItem.VariableDescriber, enablingStateItem)
        {

            // Null arguments are rejected before any field is assigned.
            Requires(userListSearcherItem, nameof(userListSearcherItem)).IsNotNull();
            Requires(userListSearcherAgendaItem, nameof(userListSearcherAgendaItem)).IsNotNull();
            Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Requires(formula, nameof(formula)).IsNotNull();
            Requires(dataContainerBuilder, nameof(dataContainerBuilder)).IsNotNull();
            Requires(previousSteps, nameof(previousSteps)).IsNotNull();
            Requires(previousVariableDescribers, nameof(previousVariableDescribers)).IsNotNull();
            Requires(currentStep, nameof(currentStep)).IsNotNull();
            Requires(center, nameof(center)).IsNotNull();
            Requires(user, nameof(user)).IsNotNull();
            Requires(additionalUserListFunction, "additionalUserListFunction").IsNotNull();
            Requires(clientTimeZoneInfo, "clientTimeZoneInfo").IsNotNull();
            Requires(engineTimeZoneInfo, "engineTimeZoneInfo").IsNotNull();

            // The describer-driven setup below reads _UserListSearcherItem, so the fields are
            // assigned first; the empty visible list created here is replaced by
            // SetUserListSearcherVisibility.
            _VisibleFields = new List<UserListSearcherFields>();
            var cast = userListSearcherItem.VariableDescriber;
            _UserListSearcherItem = userListSearcherItem;
            _UserListSearcherAgendaItem = userListSearcherAgendaItem;
            _UserListSearcherItemRepository = userListSearcherItemRepository;
            _Formula = formula;
            _DataContainerBuilder = dataContainerBuilder;
            _AdditionalUserListFunction = additionalUserListFunction;
            _PreviousSteps = previousSteps;
            _PreviousVariableDescribers = previousVariableDescribers;
            _CurrentStep = currentStep;
            _Center = center;
            _User = user;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;

            SetUserListSearcherVisibility();
            SetUserListSearcherSearchability();

            // Plain assignment, so this view model's handler replaces any handler already set on
            // the item and on the enabling state.
            _UserListSearcherItem.AsyncPropertyChanged = OnCurrentItemValueChange;
            _EnablingStateItem.AsyncPropertyChanged = OnCurrentEnablingValueChange;

            // No agenda item is given, so the field starts visible and editable; the enabling
            // state can still hide it or make it read-only.
            InitializeGuidModeProperty();
        }
        #endregion 

        #region Methods

        /// <summary>
        /// Takes the single field the user searches on from the describer's searchability settings.
        /// </summary>
        private void SetUserListSearcherSearchability()
        {
            var cast = _UserListSearcherItem.VariableDescriber as IUserListSearcherVariableDescriber;
            _SearchField = cast.UserListSearcherParamsSearchability.GetSearchableField();
        }

        /// <summary>
        /// The visible fields are materialised once, so later validations all see the same list.
        /// </summary>
        private void SetUserListSearcherVisibility()
        {
            var cast = _UserListSearcherItem.VariableDescriber as IUserListSearcherVariableDescriber;
            _VisibleFields = cast.UserListSearcherParamsVisibility.GetVisibleFields().ToList();
        }

        /// <summary>
        /// Returns a clone of the bound item rather than the item itself.
        /// </summary>
        public override IItem GetCurrentItem()
        {
            return _UserListSearcherItem.Clone();
        }

        /// <summary>
        /// Copies the item's stored value into the view model without running formulas or
        /// repository validation; a null AvailableItems becomes false. The work is synchronous, so
        /// a completed task is returned.
        /// </summary>
        public override Task Initialize()
        {
            _CurrentUserList = _UserListSearcherItem.Value.UserListCode;
            _AvailableItems = _UserListSearcherItem.Value.AvailableItems.GetValueOrDefault();
            var currentUserListSearcherValue = new UserListSearcherValue(_UserListSearcherItem.Value.UserListItemCode, _UserListSearcherItem.Value.Text1, _UserListSearcherItem.Value.Text2,
                         _UserListSearcherItem.Value.Text3, _UserListSearcherItem.Value.Numeric1, _UserListSearcherItem.Value.Numeric2, _UserListSearcherItem.Value.Numeric3,
                         _UserListSearcherItem.Value.Integer1, _UserListSearcherItem.Value.Integer2, _UserListSearcherItem.Value.Integer3, _UserListSearcherItem.Value.Date1,
                         _UserListSearcherItem.Value.Date2, _UserListSearcherItem.Value.Date3, _UserListSearcherItem.Value.Bit1, _UserListSearcherItem.Value.Bit2, _UserListSearcherItem.Value.Bit3);
            _CurrentUserListSearcherValue = currentUserListSearcherValue;
            return Task.FromResult(0);
        }

        /// <summary>
        /// Shared path for every value change. The data container is chosen as in FilterData, the
        /// user list formula yields the list code, and the filter formula, when present, yields
        /// filter, order and limit clauses. Formula failures are rethrown as malformed-formula
        /// exceptions and repository failures as repository exceptions, each keeping the original
        /// as inner exception.
        /// </summary>
        private async Task SetUserListValueInternal(UserListSearcherValue userListSearcherValue)
        {
            var cast = _UserListSearcherItem.VariableDescriber as IUserListSearcherVariableDescriber;
            DataContainer dataContainer = null;
            if (cast.IsRecomputingEnabler)
            {
                dataContainer = _DataContainerBuilder.CreateForRecomputingUserListSearcherFilterFormula(_PreviousSteps, _PreviousVariableDescribers, _CurrentStep);
            }
            else
            {
                dataContainer = _DataContainerBuilder.CreateForUserListSearcherFilterFormula(_PreviousSteps, _PreviousVariableDescribers, _CurrentStep);
            }
            try
            {
                // The list code is stored before the filter formula and the repository run, so it
                // keeps the new code even if a later step throws.
                _CurrentUserList = _Formula.ExecuteUserListSearcherEventExpression(cast.UserListFormula, dataContainer).Value;
            }
            catch (Exception ex)
            {
                // The wrapping exception names the failing formula together with the variable id
                // and name.
                throw new WorkflowVariableFormulaMalformedException(cast.UserListFormula, Id, VariableName, ex);
            }
            OnUserListSearcherFilterEventResult filterResult = null;
            // A missing filter formula, or one whose value type is None, leaves filterResult null,
            // so null filter, order and limit clauses reach the repository.
            if (cast.UserListFilterFormula != null && cast.UserListFilterFormula.ValueType != ImplementationTypes.None)
            {
                try
                {
                    filterResult = _Formula.ExecuteUserListSearcherFilterEventExpression(cast.UserListFilterFormula, dataContainer);
                }
                catch (Exception ex)
                {
                    throw new WorkflowVariableFormulaMalformedException(cast.UserListFilterFormula, Id, VariableName, ex);
                }
            }
            try
            {

                // The repository checks the row, passed as a dictionary, against the list with the
                // clauses, visible fields and additional properties; an accepted row is copied, a
                // rejected one becomes the empty value, which clears the selection.
                if (_UserListSearcherItemRepository.ValidateUserListSearcherValue(_Center.IdCenter, _User.IdUser, _CurrentUserList,
                                                             filterResult?.FilterClause, filterResult?.OrderClause, filterResult?.LimitClause,
                                                              _VisibleFields,
                                                              userListSearcherValue.ToDictionary(), _AdditionalUserListFunction(_CurrentUserList, _PreviousSteps)))
                {
                    _CurrentUserListSearcherValue = new UserListSearcherValue(userListSearcherValue.Code, userListSearcherValue.Text1, userListSearcherValue.Text2,
                                                                                        userListSearcherValue.Text3, userListSearcherValue.Numeric1, userListSearcherValue.Numeric2, userListSearcherValue.Numeric3,
                                                                                        userListSearcherValue.Integer1, userListSearcherValue.Integer2, userListSearcherValue.Integer3, userListSearcherValue.Date1,
                                                                                        userListSearcherValue.Date2, userListSearcherValue.Date3, userListSearcherValue.Bit1, userListSearcherValue.Bit2, userListSearcherValue.Bit3);
                }
                else
                {
                    _CurrentUserListSearcherValue = new UserListSearcherValue();
                }

            }
            catch (Exception ex)
            {
                throw new WorkflowUserListSearcherRepositoryException(_UserListSearcherItem.VariableDescriber.IdVariable, _UserListSearcherItem.VariableDescriber.Name, ex);
            }
            // Reached only when nothing above threw; the result is written back to the item
            // together with the list code and the available-items flag.
            await _UserListSearcherItem.SetValue(new UserListSearcherItemValue(_CurrentUserList, _CurrentUserListSearcherValue.Code, _CurrentUserListSearcherValue.Text1, _CurrentUserListSearcherValue.Text2,
                                                      _CurrentUserListSearcherValue.Text3, _CurrentUserListSearcherValue.Numeric1, _CurrentUserListSearcherValue.Numeric2, _CurrentUserListSearcherValue.Numeric3,
                                                      _CurrentUserListSearcherValue.Integer1, _CurrentUserListSearcherValue.Integer2, _CurrentUserListSearcherValue.Integer3, _CurrentUserListSearcherValue.Date1,
                                                      _CurrentUserListSearcherValue.Date2, _CurrentUserListSearcherValue.Date3, _CurrentUserListSearcherValue.Bit1, _CurrentUserListSearcherValue.Bit2, _CurrentUserListSearcherValue.Bit3,
                                                      _AvailableItems));
        }
        /// <summary>
        /// Awaits the single async handler, if one is set; the property name defaults to the
        /// calling member's name.
        /// </summary>
        private async Task NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            var propertyChangedHandler = AsyncPropertyChanged;
            if (propertyChangedHandler != null)
                await AsyncPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reacts only to changes of the item's Value. The list code and available-items flag are
        /// copied and announced when they differ; a null flag compares unequal to false, so it is
        /// stored as false and announced. The incoming row then goes through
        /// SetUserListValueInternal, so a change from outside is validated too and may end as the
        /// empty value.
        /// </summary>
        private async Task OnCurrentItemValueChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(_UserListSearcherItem.Value))
            {
                if (_UserListSearcherItem.Value.UserListCode != _CurrentUserList)
                {
                    _CurrentUserList = _UserListSearcherItem.Value.UserListCode;
                    await NotifyPropertyChanged(nameof(CurrentUserList));
                }
                if (_UserListSearcherItem.Value.AvailableItems != _AvailableItems)
                {
                    _AvailableItems = _UserListSearcherItem.Value.AvailableItems.GetValueOrDefault();
                    await NotifyPropertyChanged(nameof(AvailableItems));
                }
                var currentUserListSearcherValue = new UserListSearcherValue(_UserListSearcherItem.Value.UserListItemCode, _UserListSearcherItem.Value.Text1, _UserListSearcherItem.Value.Text2,
                                                                                        _UserListSearcherItem.Value.Text3, _UserListSearcherItem.Value.Numeric1, _UserListSearcherItem.Value.Numeric2, _UserListSearcherItem.Value.Numeric3,
                                                                                        _UserListSearcherItem.Value.Integer1, _UserListSearcherItem.Value.Integer2, _UserListSearcherItem.Value.Integer3, _UserListSearcherItem.Value.Date1,
                                                                                        _UserListSearcherItem.Value.Date2, _UserListSearcherItem.Value.Date3, _UserListSearcherItem.Value.Bit1, _UserListSearcherItem.Value.Bit2, _UserListSearcherItem.Value.Bit3);
                if (_CurrentUserListSearcherValue != currentUserListSearcherValue)
                {
                    await SetUserListValueInternal(currentUserListSearcherValue);
                    await NotifyPropertyChanged(nameof(CurrentUserListSearcherValue));
                }
            }
        }

        /// <summary>
        /// Only Value changes of the enabling state matter; they are announced as IsEnabled, on
        /// which IsVisible and IsReadOnly also depend.
        /// </summary>
        private async Task OnCurrentEnablingValueChange(object sender, PropertyChangedEventArgs args)
        {

            if (args.PropertyName == nameof(_EnablingStateItem.Value))
            {
                await NotifyPropertyChanged(nameof(IsEnabled));
            }
        }

        #region Command implementation
        /// <summary>
        /// Does nothing and returns a completed task.
        /// </summary>
        public override Task NextCommandAsync()
        {
            return Task.FromResult(0);
        }
        #endregion
        public override IViewModelValidationInfo Validate()
        {
            // A mandatory field counts as unfilled only when its value equals a
            // default-constructed item value or its selection is empty; disabled fields are never reported.
            if (IsMandatory && (_UserListSearcherItem.Value.Equals(new UserListSearcherItemValue())
                || (_CurrentUserListSearcherValue != null && _CurrentUserListSearcherValue.Equals(new UserListSearcherValue()))) && IsEnabled)
            {
                // The message fills the IsMandatory template with the label, or with the name when
                // the label is null.
                return new ViewModelNotValidValidationInfo(_UserListSearcherItem.VariableDescriber.Name, _UserListSearcherItem.VariableDescriber.Label,
                    _UserListSearcherItem.VariableDescriber.IdVariable, _UserListSearcherItem.VariableDescriber.IdStep,
                    _UserListSearcherItem.VariableDescriber.IdModelRevision, new ViewModelValidationError(ValidationMessages.IsMandatory, string.Format(ValidationMessages.ValidationCodesAndMessages[ValidationMessages.IsMandatory], _UserListSearcherItem.VariableDescriber.Label ?? _UserListSearcherItem.VariableDescriber.Name)));
            }
            // Every other case, including any disabled field, reports valid.
            return new ViewModelValidValidationInfo(_UserListSearcherItem.VariableDescriber.Name, _UserListSearcherItem.VariableDescriber.Label,
                    _UserListSearcherItem.VariableDescriber.IdVariable, _UserListSearcherItem.VariableDescriber.IdStep,
                    _UserListSearcherItem.VariableDescriber.IdModelRevision);
        }


        /// <summary>
        /// Entry point for a client selection. Dates arrive in client time and are moved to engine
        /// time before validation, the reverse of the CurrentUserListSearcherValue getter; after a
        /// change, CurrentUserList and then CurrentUserListSearcherValue are announced.
        /// </summary>
        public async Task SetUserListItemValue(UserListSearcherValue userListSearcherValue)
        {
            // Because && binds tighter than ||, this throws for a null value, or for a disabled
            // field given anything but the empty value, so a disabled field can be cleared but not
            // set.
            if (userListSearcherValue == null || !IsEnabled && !userListSearcherValue.Equals(new UserListSearcherValue()))
            {
                throw new InvalidOperationException();
            }

            // Example: client on UTC+2, engine on UTC, a picked 12:00 is stored as 10:00.
            if (userListSearcherValue != null && !_ClientTimeZoneInfo.Equals(_EngineTimeZoneInfo))
            {
                DateTime? date1 = userListSearcherValue.Date1;
                DateTime? date2 = userListSearcherValue.Date2;
                DateTime? date3 = userListSearcherValue.Date3;

                if (date1 != null)
                    date1 = TimeZoneInfo.ConvertTime(date1.Value, _ClientTimeZoneInfo, _EngineTimeZoneInfo);

                if (date2 != null)
                    date2 = TimeZoneInfo.ConvertTime(date2.Value, _ClientTimeZoneInfo, _EngineTimeZoneInfo);

                if (date3 != null)
                    date3 = TimeZoneInfo.ConvertTime(date3.Value, _ClientTimeZoneInfo, _EngineTimeZoneInfo);

                userListSearcherValue = new UserListSearcherValue(userListSearcherValue.Code, userListSearcherValue.Text1, userListSearcherValue.Text2,
                                                                    userListSearcherValue.Text3, userListSearcherValue.Numeric1, userListSearcherValue.Numeric2, userListSearcherValue.Numeric3,
                                                                    userListSearcherValue.Integer1, userListSearcherValue.Integer2, userListSearcherValue.Integer3, date1,
                                                                    date2, date3, userListSearcherValue.Bit1, userListSearcherValue.Bit2, userListSearcherValue.Bit3);
            }
            if (_CurrentUserListSearcherValue != userListSearcherValue)
            {
                await SetUserListValueInternal(userListSearcherValue);
                await NotifyPropertyChanged(nameof(CurrentUserList));
                await NotifyPropertyChanged(nameof(CurrentUserListSearcherValue));
                // Only a describer marked as recomputing enabler notifies the view models handler,
                // so SetViewModelsHandler must have been called before such a change.
                var describer = _UserListSearcherItem.VariableDescriber as IUserListSearcherVariableDescriber;
                if (describer.IsRecomputingEnabler)
                {
                    await _ViewModelsHandler.NotifyViewModelValueChanged(this);
                }
            }
        }
        #endregion Methods
    }
}
