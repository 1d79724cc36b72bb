/*
 * Holds the shared state and behaviour that concrete workflow step states build on: it stores the
 * step, navigator, session, repositories and device services handed in, and wires two handlers
 * into the view models at construction. The two recompute methods rebuild data containers from the
 * session's active transaction model and run forward computation phases over the current step,
 * using the steps before it as input. They then push fresh containers into the view models. A
 * shared flag stops either recompute from starting while another is still running.
 * ExecuteFormatFormula runs each supported item's format formula and writes the result back into
 * the item.
 */
using System;
using Conditions;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.Concurrent;

using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.Workflow;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.DocumentModel;

using ValvaRex.Enums.Formula.Model;

using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Repositories;


namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Derived classes supply the Next and Previous transitions; this base supplies the constructor
    /// wiring, recomputation, format formulas and transaction counters.
    /// </summary>
    internal abstract class CommonStepState : IStepStateBase
    {
        /// <summary>
        /// The state has no identity of its own and reuses the wrapped step's Id, so two states
        /// over the same step report the same Id.
        /// </summary>
        public long Id { get { return _Step.Id; } }
        
        protected readonly WorkflowConfiguration _Configuration;
        
        protected readonly ICommonStep _Step;
        protected readonly IStateData _StateData;
        protected readonly IStepNavigator _Navigator;

        protected readonly IUser _User;
        protected readonly ICenter _Center;

        protected readonly IModelSession _ModelSession;
        protected readonly IDeserializerFactory _DeserializerFactory;

        protected readonly IFormula _Formula;
        protected readonly IUserListValuesRepository _UserListValuesRepository;

        protected readonly IEntityRevisionRepository _CustomerRevisionRepository;
        protected readonly IProductRevisionRepository _ProductRevisionRepository;
        protected readonly ICategoryRepository _CategoryRepository;
        protected readonly IListRepository _ListRepository;
        protected readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;

        /// <summary>
        /// Not readonly, unlike the handler fields, so a derived class can assign these disposables
        /// after construction.
        /// </summary>
        protected IDisposable _ViewModelsHandlerUnsubscriber;
        protected IDisposable _AutomaticNextHandlerUnsubscriber;
        
        /// <summary>
        /// Both handlers are built in the constructor over the same view-model sequence, and each
        /// internal view model receives a reference to them.
        /// </summary>
        protected readonly IViewModelsUpdateHandler _ViewModelsHandler;
        protected readonly IAutomaticNextHandler _AutomaticNextHandler;

        protected readonly IEnumerable<IWorkflowViewModel> _ViewModels;
        protected readonly IEnumerable<IAgendaItem> _AgendaItems;

        protected readonly IFileManager _FileManager;
        protected readonly ITDoxGps _GpsManager;
        protected readonly IMediaManager _MediaManager;
        protected readonly IImageCompressor _ImageCompressor;

        protected readonly IUserListFieldsRepository _UserListFieldsRepository;
        protected readonly IItemValueFactory _ItemValueFactory;
        protected readonly IStateItemValueFactory _StateItemValueFactory;
        protected readonly IInstanceVariableRepository _InstanceVariableRepository;

        protected readonly TimeZoneInfo _ClientTimeZoneInfo;
        protected readonly TimeZoneInfo _EngineTimeZoneInfo;

        /// <summary>
        /// Starts false. Derived classes may set it, and callers read it through
        /// AutomaticNextRequested.
        /// </summary>
        protected bool _AutomaticNextRequested = false;
        public bool AutomaticNextRequested { get { return _AutomaticNextRequested; } }
        
        /// <summary>
        /// Re-entry guard shared by RecomputeDependentItems and RecomputeItems. While one is
        /// running, a call to either returns at once without doing any work.
        /// </summary>
        protected bool _IsRecomputing = false;
        public bool IsRecomputing { get { return _IsRecomputing; } }
        
        /// <summary>
        /// Starts null; derived classes may keep the exception raised for the current step here.
        /// </summary>
        protected Exceptions.WorkflowException _CurrentStepWorkflowException = null;

        /// <summary>
        /// Read through to the step describer on every access, so it always shows the describer's
        /// current text.
        /// </summary>
        public string Message { get { return _Step.StepDescriber.Message; } }

        public CommonStepState(WorkflowConfiguration configuration, 
                               ICommonStep step, 
                               IStateData stateData, 
                               IStepNavigator navigator,
                               IUser user, 
                               ICenter center,
                               IModelSession modelSession, 
                               IDeserializerFactory deserializerFactory,
                               IFormula formula, 
                               IUserListValuesRepository userListValuesRepository,
                               IUserListFieldsRepository userListFieldsRepository,
                               IEntityRevisionRepository customerRevisionRepository,
                               IProductRevisionRepository productRevisionRepository,
                               ICategoryRepository categoryRepository,
                               IListRepository listRepository,
                               IUserListSearcherItemRepository userListSearcherItemRepository,
                               IItemValueFactory itemValueFactory, 
                               IStateItemValueFactory stateItemValueFactory, 
                               IEnumerable<IWorkflowViewModel> viewModels, 
                               IEnumerable<IAgendaItem> agendaItems,
                               IFileManager fileManager,
                               ITDoxGps gpsManager,
                               IMediaManager mediaManager,
                               IImageCompressor imageCompressor,
                               IInstanceVariableRepository instanceVariableRepository,
                               TimeZoneInfo clientTimeZoneInfo,
                               TimeZoneInfo engineTimeZoneInfo)
        {
            // Each check throws before any field is assigned, so a null among these checked
            // arguments stops construction before a partly built state exists.
            Condition.Requires(configuration, "configuration").IsNotNull();
            Condition.Requires(step, "step").IsNotNull();
            Condition.Requires(stateData, "stateData").IsNotNull();
            Condition.Requires(navigator, "navigator").IsNotNull();
            Condition.Requires(user, "user").IsNotNull();
            Condition.Requires(center, "center").IsNotNull();
            Condition.Requires(modelSession, "modelSession").IsNotNull();
            Condition.Requires(deserializerFactory, "deserializerFactory").IsNotNull();
            Condition.Requires(formula, "formula").IsNotNull();
            Condition.Requires(userListValuesRepository, "userListValuesRepository").IsNotNull();
            Condition.Requires(userListFieldsRepository, "userListFieldsRepository").IsNotNull();
            Condition.Requires(userListSearcherItemRepository, "userListSearcherItemRepository").IsNotNull();
            Condition.Requires(itemValueFactory, "itemValueFactory").IsNotNull();
            Condition.Requires(stateItemValueFactory, "stateItemValueFactory").IsNotNull();
            Condition.Requires(viewModels, "viewModels").IsNotNull();
            Condition.Requires(agendaItems, "agendaItems").IsNotNull();
            Condition.Requires(fileManager, "fileManager").IsNotNull();
            Condition.Requires(gpsManager, "gpsManager").IsNotNull();
            Condition.Requires(mediaManager, "mediaManager").IsNotNull();
            Condition.Requires(imageCompressor, "imageCompressor").IsNotNull();
            Condition.Requires(instanceVariableRepository, "instanceVariableRepository").IsNotNull();
            Condition.Requires(clientTimeZoneInfo, "clientTimeZoneInfo").IsNotNull();
            Condition.Requires(engineTimeZoneInfo, "engineTimeZoneInfo").IsNotNull();
            
            _Configuration = configuration;

            _Step = step;
            _StateData = stateData;
            _Navigator = navigator;

            _User = user;
            _Center = center;

            _ModelSession = modelSession;
            _DeserializerFactory = deserializerFactory;

            _Formula = formula;
            _UserListValuesRepository = userListValuesRepository;
            _UserListFieldsRepository = userListFieldsRepository;
            _ItemValueFactory = itemValueFactory;
            _StateItemValueFactory = stateItemValueFactory;
            _ViewModels = viewModels;
            _AgendaItems = agendaItems;

            _FileManager = fileManager;
            _GpsManager = gpsManager;
            _MediaManager = mediaManager;
            _ImageCompressor = imageCompressor;

            _InstanceVariableRepository = instanceVariableRepository;

            _CustomerRevisionRepository = customerRevisionRepository;
            _ProductRevisionRepository = productRevisionRepository;
            _CategoryRepository = categoryRepository;
            _ListRepository = listRepository;
            _UserListSearcherItemRepository = userListSearcherItemRepository;

            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;

            // The handlers must exist before the loop below, because the loop hands these same
            // instances to the view models.
            _ViewModelsHandler = new ViewModelsUpdateHandler(viewModels);
            _AutomaticNextHandler = new AutomaticNextHandler(viewModels);
         
            _ViewModels = viewModels;
            // Only view models that also implement IWorkflowViewModelInternal receive the
            // handlers. Any other view model in the sequence is kept in _ViewModels but is not
            // wired to either handler.
            foreach (var viewModel in _ViewModels.OfType<IWorkflowViewModelInternal>())
            {
                viewModel.SetViewModelsHandler(this._ViewModelsHandler);
                viewModel.SetAutomaticNextHandler(this._AutomaticNextHandler);
            }
        }

        /// <summary>
        /// Returns the state to move to after this step. The returned state comes from the derived
        /// class, not from this base.
        /// </summary>
        public abstract Task<IStepStateBase> Next();

        public abstract Task<IStepStateBase> Previous();

        /// <summary>
        /// Runs three phases in order: the dependent recomputing phase, then the user lists phase,
        /// then the non-recomputing phase. RecomputeItems differs only by skipping the first phase.
        /// The source argument is not read here.
        /// </summary>
        protected async Task RecomputeDependentItems(IViewModelsUpdateContext source)
        {
            // The flag is set before the first await, so a call made while the phases are awaiting
            // returns here instead of running a second, overlapping recompute. An example is a
            // view-model update raised by a value being set.
            if (_IsRecomputing)
                return;
            
            try
            {
                _IsRecomputing = true;

                // A new builder is made for each recompute from the current active transaction
                // model. The same instance is passed to the strategy and later produces the
                // view-model containers.
                var dataContainerBuilder = new DataContainerBuilder(this._User, this._Center, _ModelSession.GetActiveTransactionModel());

                // The calculator asks the session for the active transaction model separately,
                // with the same call the builder used.
                var userListValueContainerCalculator = new UserListValuesContainersCalculator(_ModelSession.GetActiveTransactionModel(), 
                                                                                              this._Center, 
                                                                                              this._User, 
                                                                                              this._UserListValuesRepository, 
                                                                                              this._Formula, 
                                                                                              this._DeserializerFactory);

                // Both lookups are made once per recompute and reused by every phase and by each
                // container created below, so all of them see the same set of previous steps.
                var previousSteps = _Navigator.GetPreviousSteps(_Step.Id);
                var previousVariableDescribers = _Navigator.GetPreviousStepsVariableDescribers(_Step.Id);

                var computeItemsStrategy = new ForwardComputeItemsStrategy(_Configuration, 
                                                                           this._ItemValueFactory,
                                                                           this._StateItemValueFactory,
                                                                           userListValueContainerCalculator,
                                                                           dataContainerBuilder);

                // The phases are awaited one after another and never run concurrently. Each phase
                // starts only when the one before it has finished.
                await computeItemsStrategy.ComputeDependentRecomputingPhase(_Step, _StateData, previousSteps, previousVariableDescribers);
                await computeItemsStrategy.ComputeUsersListsPhase(_Step, previousSteps, previousVariableDescribers);
                await computeItemsStrategy.ComputeNonRecomputingPhase(_Step, _StateData, previousSteps, previousVariableDescribers);
                
                // CreateForCategoryFilterInStep is called inside the loop, so each
                // IDataContainerSettable view model gets a container from its own call. View
                // models that do not implement the interface are skipped.
                foreach (var viewModel in _ViewModels.OfType<IDataContainerSettable>())
                {
                    viewModel.SetDataContainer(dataContainerBuilder.CreateForCategoryFilterInStep(previousSteps, previousVariableDescribers, _Step));
                }
            }
            finally
            {
                // Clearing the flag in finally means an exception from any phase still releases
                // the guard. Without this, later recomputes would be blocked.
                _IsRecomputing = false;
            }
        }

        /// <summary>
        /// Same flow as RecomputeDependentItems, minus the dependent recomputing phase. The user
        /// lists phase runs first, then the non-recomputing phase, with the same guard, builder and
        /// container push. The source argument is not read.
        /// </summary>
        protected async Task RecomputeItems(IViewModelsUpdateContext source)
        {
            if (_IsRecomputing)
                return;
            
            try
            {
                _IsRecomputing = true;

                var dataContainerBuilder = new DataContainerBuilder(this._User, this._Center, _ModelSession.GetActiveTransactionModel());

                var userListValueContainerCalculator = new UserListValuesContainersCalculator(_ModelSession.GetActiveTransactionModel(), 
                                                                                              this._Center, 
                                                                                              this._User, 
                                                                                              this._UserListValuesRepository, 
                                                                                              this._Formula, 
                                                                                              this._DeserializerFactory);

                var previousSteps = _Navigator.GetPreviousSteps(_Step.Id);
                var previousVariableDescribers = _Navigator.GetPreviousStepsVariableDescribers(_Step.Id);

                var computeItemsStrategy = new ForwardComputeItemsStrategy(_Configuration, 
                                                                           this._ItemValueFactory,
                                                                           this._StateItemValueFactory,
                                                                           userListValueContainerCalculator,
                                                                           dataContainerBuilder);

                // The user lists phase runs before the non-recomputing phase, matching the order
                // used in RecomputeDependentItems after its first phase.
                await computeItemsStrategy.ComputeUsersListsPhase(_Step, previousSteps, previousVariableDescribers);
                await computeItemsStrategy.ComputeNonRecomputingPhase(_Step, _StateData, previousSteps, previousVariableDescribers);

                foreach (var viewModel in _ViewModels.OfType<IDataContainerSettable>())
                {
                    viewModel.SetDataContainer(dataContainerBuilder.CreateForCategoryFilterInStep(previousSteps, previousVariableDescribers, _Step));
                }
            }
            finally
            {
                _IsRecomputing = false;
            }
        }

        /// <summary>
        /// For each item, the code checks five kinds in order: check, date-time, string text,
        /// integer text and double text. It runs the item's format formula only when the describer
        /// has one whose ValueType is not None. Items of any other kind are left unchanged. The
        /// formula gets the variable name, the Value key and the item's current value as event
        /// arguments. Its result then replaces the item's value.
        /// </summary>
        protected async Task ExecuteFormatFormula(IItems items, DataContainer dataContainerForFormatFormula)
        {
            await items.ForEachAsync(async (item) => 
            {
                // The first matching type wins. An item that implemented more than one of these
                // interfaces would only be handled by the earliest branch.
                if (item is ICheckItem)
                {
                    var checkItem = item as ICheckItem;
                    var describer = checkItem.VariableDescriber as ICheckVariableDescriber;

                    if (describer.FormatFormula != null && 
                        describer.FormatFormula.ValueType != Enums.Model.ModelVariable.ImplementationTypes.None)
                    {
                        try
                        {
                            // The boolean result is written back unchanged as a new
                            // CheckItemValue. Unlike the other branches, there is no empty-value
                            // case here.
                            await checkItem.SetValue(new CheckItemValue(_Formula.ExecuteVariableFormatEventExpression<bool>(describer.FormatFormula, 
                                                                                                                           dataContainerForFormatFormula,
                                                                                                                           new VariableEventArguments()
                                                                                                                           { VariableName = describer.Name,
                                                                                                                             VariableKey = Enums.Model.ModelVariable.KeyTypes.Value,
                                                                                                                             CurrentValue = checkItem.Value.Value }).Value));
                        }
                        catch (Exception ex)
                        {
                            // Any failure is wrapped with the formula, variable id and name. This
                            // covers both the formula evaluation and the SetValue call, since both
                            // sit inside the try. The wrapping exception propagates out of
                            // ExecuteFormatFormula.
                            throw new WorkflowVariableFormulaMalformedException(describer.FormatFormula, describer.IdVariable, describer.Name, ex);
                        }
                    }
                }
                else if (item is IDateTimeItem)
                {
                    var dateTimeItem = item as IDateTimeItem;
                    var describer = dateTimeItem.VariableDescriber as IDateTimeVariableDescriber;

                    if (describer.FormatFormula != null &&
                        describer.FormatFormula.ValueType != Enums.Model.ModelVariable.ImplementationTypes.None)
                    {
                        try
                        {
                            var calculatedValue = _Formula.ExecuteVariableFormatEventExpression<DateTime?>(describer.FormatFormula, 
                                                                                                           dataContainerForFormatFormula,
                                                                                                           new VariableEventArguments()
                                                                                                           { VariableName = describer.Name,
                                                                                                             VariableKey = Enums.Model.ModelVariable.KeyTypes.Value,
                                                                                                             CurrentValue = dateTimeItem.Value.Value }).Value;
                            // A null result clears the item by setting an empty DateTimeItemValue.
                            // It does not keep the previous value. For example, a formula
                            // returning null for a filled date leaves the item empty.
                            if (!calculatedValue.HasValue)
                                await dateTimeItem.SetValue(new DateTimeItemValue());
                            else
                                await dateTimeItem.SetValue(new DateTimeItemValue(calculatedValue.Value));
                        }
                        catch (Exception ex)
                        {
                            throw new WorkflowVariableFormulaMalformedException(describer.FormatFormula, describer.IdVariable, describer.Name, ex);
                        }
                    }
                }
                else if (item is IStringTextItem)
                {
                    var stringTextItem = item as IStringTextItem;
                    var describer = stringTextItem.VariableDescriber as IStringTextVariableDescriber;

                    if (describer.FormatFormula != null &&
                        describer.FormatFormula.ValueType != Enums.Model.ModelVariable.ImplementationTypes.None)
                    {
                        try
                        {
                            var calculatedValue = _Formula.ExecuteVariableFormatEventExpression<string>(describer.FormatFormula, 
                                                                                                        dataContainerForFormatFormula,
                                                                                                        new VariableEventArguments()
                                                                                                        { VariableName = describer.Name,
                                                                                                          VariableKey = Enums.Model.ModelVariable.KeyTypes.Value,
                                                                                                          CurrentValue = stringTextItem.Value.Value }).Value;
                            // Only null clears the item. An empty string is not null, so it is
                            // stored as a StringTextItemValue holding "".
                            if (calculatedValue == null)
                                await stringTextItem.SetValue(new StringTextItemValue());
                            else
                                await stringTextItem.SetValue(new StringTextItemValue(calculatedValue));
                        }
                        catch (Exception ex)
                        {
                            throw new WorkflowVariableFormulaMalformedException(describer.FormatFormula, describer.IdVariable, describer.Name, ex);
                        }
                    }   
                }
                else if (item is IIntegerTextItem)
                {
                    var integerTextItem = item as IIntegerTextItem;
                    var describer = integerTextItem.VariableDescriber as IIntegerTextVariableDescriber;

                    if (describer.FormatFormula != null &&
                        describer.FormatFormula.ValueType != Enums.Model.ModelVariable.ImplementationTypes.None)
                    {
                        try
                        {
                            int? calculatedValue = _Formula.ExecuteVariableFormatEventExpression<int?>(describer.FormatFormula, 
                                                                                                       dataContainerForFormatFormula,
                                                                                                        new VariableEventArguments()
                                                                                                        { VariableName = describer.Name,
                                                                                                          VariableKey = Enums.Model.ModelVariable.KeyTypes.Value,
                                                                                                          CurrentValue = integerTextItem.Value.Value }).Value;
                            // Same null handling as the date branch. For example, a formula result
                            // of 42 stores IntegerTextItemValue(42), while null stores an empty
                            // value.
                            if (!calculatedValue.HasValue)
                                await integerTextItem.SetValue(new IntegerTextItemValue());
                            else
                                await integerTextItem.SetValue(new IntegerTextItemValue(calculatedValue.Value));
                        }
                        catch (Exception ex)
                        {
                            throw new WorkflowVariableFormulaMalformedException(describer.FormatFormula, describer.IdVariable, describer.Name, ex);
                        }
                    }   
                }
                else if (item is IDoubleTextItem)
                {
                    var doubleTextItem = item as IDoubleTextItem;
                    var describer = doubleTextItem.VariableDescriber as IDoubleTextVariableDescriber;

                    if (describer.FormatFormula != null &&
                        describer.FormatFormula.ValueType != Enums.Model.ModelVariable.ImplementationTypes.None)
                    {
                        try
                        {
                            double? calculatedValue = _Formula.ExecuteVariableFormatEventExpression<double?>(describer.FormatFormula, 
                                                                                                            dataContainerForFormatFormula,
                                                                                                            new VariableEventArguments()
                                                                                                            { VariableName = describer.Name,
                                                                                                              VariableKey = Enums.Model.ModelVariable.KeyTypes.Value,
                                                                                                              CurrentValue = doubleTextItem.Value.Value }).Value;
                            // A null result stores an empty DoubleTextItemValue. Any other result,
                            // including 0.0, is stored as given.
                            if (!calculatedValue.HasValue)
                                await doubleTextItem.SetValue(new DoubleTextItemValue());
                            else
                                await doubleTextItem.SetValue(new DoubleTextItemValue(calculatedValue.Value));
                        }
                        catch (Exception ex)
                        {
                            throw new WorkflowVariableFormulaMalformedException(describer.FormatFormula, describer.IdVariable, describer.Name, ex);
                        }
                    }   
                }
            });
        }

        /// <summary>
        /// Reads the count from the session's active transaction on every call. Nothing is cached
        /// in this state, and the same holds for the three counters below.
        /// </summary>
        public int GetNumberOfPhotos()
        {
            return this._ModelSession.GetActiveTransactionNumberOfPhotos();
        }

        /// <summary>
        /// Delegates to the active transaction in the session, so the value follows that
        /// transaction rather than this step.
        /// </summary>
        public int GetNumberOfSignatures()
        {
            return this._ModelSession.GetActiveTransactionNumberOfSignatures();
        }
        
        /// <summary>
        /// Same pattern: the GPS count comes from the session's active transaction on each call.
        /// </summary>
        public int GetNumberOfGPS()
        {
            return this._ModelSession.GetActiveTransactionNumberOfGPS();
        }

        /// <summary>
        /// User list searcher count, taken from the active transaction like the other counters.
        /// </summary>
        public int GetNumberOfUserListSearchers()
        {
            return this._ModelSession.GetActiveTransactionNumberOfUserListSearchers();
        }
    }
}
