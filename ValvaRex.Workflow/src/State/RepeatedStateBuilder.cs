/*
 * Turns the current details frame of a repeated step into a step state for one of two events: a
 * quick serial number scan, which can succeed or fail, or an auto-filled user list value. Each
 * call reads the frame and its previous steps from the navigator. It builds per-call factories
 * around the active transaction model, and asks the model session whether this index is already
 * stored (backward) or new (forward). It then builds or clones the step, runs the four
 * default-value phases, makes one view model per item, writes the step back with AddOrUpdate and
 * only then creates the state object. The constructor sets the fields once, and every call shares
 * them, including the user list lookup delegate.
 */
#region Using

using Conditions;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Save;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;
using IListItem = ValvaRex.Workflow.DocumentModel.IListItem;
using IUserListSearcherItem = ValvaRex.Workflow.DocumentModel.IUserListSearcherItem;

#endregion

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Builds the state for one index of a repeated step, either after a quick serial number scan
    /// or after a user list value is auto-filled. Only details frames are handled, and the step is
    /// stored in the model session before the state is returned.
    /// </summary>
    internal class RepeatedStateBuilder : IRepeatedStateBuilder
    {
        /// <summary>
        /// Only passed on, to the compute strategies and to the created state objects; it is not
        /// read directly here.
        /// </summary>
        private readonly WorkflowConfiguration _Configuration;
        /// <summary>
        /// The single source of the active transaction. Calls read the model from it, ask whether
        /// the step or index is stored, clone stored steps and write the finished step back with
        /// AddOrUpdate.
        /// </summary>
        private readonly IModelSession _ModelSession;
        /// <summary>
        /// Shared by the item value factory, the state item value factory, the user list
        /// calculator, several view models and the created states.
        /// </summary>
        private readonly IFormula _Formula;
        /// <summary>
        /// Used to build new steps in RepeatedStepBuilder and by the user list calculator, and
        /// passed on to the states.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;
        /// <summary>
        /// Feeds every save data builder and the user list calculator, and is passed on to the
        /// states.
        /// </summary>
        private readonly IUserListValuesRepository _UserListValuesRepository;
        /// <summary>
        /// Only passed on to the created state objects.
        /// </summary>
        private readonly IUserListFieldsRepository _UserListFieldsRepository;
        /// <summary>
        /// Feeds the save data builders, the item value factory, the customer view model and its
        /// default agenda item builder, and the states.
        /// </summary>
        private readonly IEntityRevisionRepository _CustomerRevisionRepository;
        /// <summary>
        /// Used by the item value factory, the product view model and its default agenda item
        /// builder, and the states.
        /// </summary>
        private readonly IProductRevisionRepository _ProductRevisionRepository;
        /// <summary>
        /// Used by the item value factory, the category list view model and its default agenda item
        /// builder, and the states.
        /// </summary>
        private readonly ICategoryRepository _CategoryRepository;
        /// <summary>
        /// Used by the item value factory, the list view model and its default agenda item builder,
        /// and the states.
        /// </summary>
        private readonly IListRepository _ListRepository;
        /// <summary>
        /// Used by the item value factory and the user list searcher view model, and passed on to
        /// the states.
        /// </summary>
        private readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;
        /// <summary>
        /// Read by the signature and photo view models, and passed on to the states.
        /// </summary>
        private readonly IInstanceVariableRepository _InstanceVariableRepository;

        /// <summary>
        /// The user goes into every save data builder, container builder, calculator and item value
        /// factory; IdUser also filters category and list lookups.
        /// </summary>
        private readonly IUser _User;
        /// <summary>
        /// The center is passed wherever the user is; IdCenter is also handed to the category and
        /// list agenda item builders and view models.
        /// </summary>
        private readonly ICenter _Center;

        /// <summary>
        /// Agenda items for all steps. The default phases get them filtered by step id and frame
        /// index, and each view model gets the first one whose variable id and index match.
        /// </summary>
        private readonly IEnumerable<IAgendaItem> _AgendaItems;

        /// <summary>
        /// The file, GPS, media and image compressor services are used here only by the signature,
        /// GPS and photo view models, and all are passed on to the states.
        /// </summary>
        private readonly IFileManager _FileManager;
        private readonly ITDoxGps _GpsManager;
        private readonly IMediaManager _MediaManager;
        private readonly IImageCompressor _ImageCompressor;

        /// <summary>
        /// Takes a user list code and a set of step describers and yields values rows from the
        /// active transaction. It is built once, but it reads the session's active model when
        /// called, not when built. Example: for list code L with rows R1 and R2 held in three
        /// containers, Distinct yields R1 and R2 once each, and each maps to its last container
        /// within the steps passed. Each result gets Guid.Empty as its id.
        /// </summary>
        private readonly Func<string, IStepBaseDescriber[], IEnumerable<IUserListValuesProperties>> _AdditionalUserListFunction;

        /// <summary>
        /// The client and engine time zones go to the item value factory, the date time and
        /// searcher view models, and the states.
        /// </summary>
        private readonly TimeZoneInfo _ClientTimeZoneInfo;
        private readonly TimeZoneInfo _EngineTimeZoneInfo;

        public RepeatedStateBuilder(
            WorkflowConfiguration configuration,
            IModelSession modelSession,
            IFormula formula,
            IDeserializerFactory deserializerFactory,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IProductRevisionRepository productRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUser user,
            ICenter center,
            IEnumerable<IAgendaItem> agendaItems,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            IInstanceVariableRepository instanceVariableRepository,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // Each dependency is checked before any field is assigned, so a partly built instance
            // is never left behind.
            Condition
                .Requires(configuration, nameof(configuration)).IsNotNull();
            Condition
                .Requires(modelSession, nameof(modelSession)).IsNotNull();
            Condition
                .Requires(formula, nameof(formula)).IsNotNull();
            Condition
                .Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition
                .Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition
                .Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition
                .Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition
                .Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition
                .Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition
               .Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition
                .Requires(user, nameof(user)).IsNotNull();
            Condition
                .Requires(center, nameof(center)).IsNotNull();
            Condition
                .Requires(agendaItems, nameof(agendaItems)).IsNotNull();
            Condition
                .Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition
                .Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition
                .Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition
                .Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition
                .Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition
                .Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition
                .Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // The fields are readonly, so this is the only place they are set; every later call
            // shares these instances.
            _Configuration = configuration;
            _ModelSession = modelSession;
            _Formula = formula;
            _DeserializerFactory = deserializerFactory;
            _UserListValuesRepository = userListValuesRepository;
            _UserListFieldsRepository = userListFieldsRepository;
            _CustomerRevisionRepository = customerRevisionRepository;
            _ProductRevisionRepository = productRevisionRepository;
            _CategoryRepository = categoryRepository;
            _ListRepository = listRepository;
            _UserListSearcherItemRepository = userListSearcherItemRepository;
            _Center = center;
            _User = user;
            _AgendaItems = agendaItems;
            _FileManager = fileManager;
            _GpsManager = gpsManager;
            _MediaManager = mediaManager;
            _ImageCompressor = imageCompressor;
            _InstanceVariableRepository = instanceVariableRepository;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;

            // Gives the latest values of each user list row already held in the active
            // transaction. For a list code, it gathers every distinct values code from all steps,
            // then takes the last container for that code within the given steps. Null numbers,
            // integers and dates become their type's MinValue, and a row whose last change is
            // Delete comes back disabled.
            _AdditionalUserListFunction = (userListCode, steps) => _ModelSession.GetActiveTransactionModel().GetAllStepsUserListValuesContainers()
                .SelectMany(x => x.Value.GetUserListValuesContainers())
                .Where(c => c.UserListCode == userListCode)
                .Select(c => c.UserListValuesCode)
                .Distinct()
                .Select(u => _ModelSession.GetActiveTransactionModel().GetLastUserListValuesContainer(userListCode, u, steps))
                .Select(u => new UserListValuesProperties(
                    Guid.Empty,
                    u.UserListCode,
                    u.UserListValuesCode,
                    u.Text1.Value,
                    u.Text2.Value,
                    u.Text3.Value,
                    u.Numeric1.Value ?? double.MinValue,
                    u.Numeric2.Value ?? double.MinValue,
                    u.Numeric3.Value ?? double.MinValue,
                    u.Integer1.Value ?? int.MinValue,
                    u.Integer2.Value ?? int.MinValue,
                    u.Integer3.Value ?? int.MinValue,
                    u.Bit1.Value,
                    u.Bit2.Value,
                    u.Bit3.Value,
                    u.Date1.Value ?? DateTime.MinValue,
                    u.Date2.Value ?? DateTime.MinValue,
                    u.Date3.Value ?? DateTime.MinValue,
                    u.ChangeAction == InstanceUsersListChangeAction.Delete ? false : u.IsEnabled.Value));
        }

        #region IRepeatedStateBuilder implementation

        /// <summary>
        /// Builds the state after a serial number scan that succeeded.
        /// </summary>
        public async Task<IStepStateBase> CreateState(IStepNavigator navigator, QuickSerialNumberScanned quickSerialNumber)
        {
            // The navigator is checked here because the internal path reads CurrentStepFrame from
            // it first.
            Condition
                .Requires(navigator, nameof(navigator)).IsNotNull();

            // Passing null as the exception sends a successful scan to the ordinary
            // RepeatedStepState.
            return await CreateQuickSerialNumberStateAsyncInternal(navigator, quickSerialNumber, null);
        }

        /// <summary>
        /// Builds the state after a serial number scan that failed. A non-null ex selects the error
        /// state.
        /// </summary>
        public async Task<IStepStateBase> CreateState(IStepNavigator navigator, QuickSerialNumberScanned quickSerialNumber, WorkflowException ex)
        {
            Condition
                .Requires(navigator, nameof(navigator)).IsNotNull();

            // ex only picks the state type at the very end, after AddOrUpdate. A failed scan
            // therefore still stores the step with its computed defaults.
            return await CreateQuickSerialNumberStateAsyncInternal(navigator, quickSerialNumber, ex);
        }

        /// <summary>
        /// Builds the state after a user list value has been auto-filled.
        /// </summary>
        public async Task<IStepStateBase> CreateState(IStepNavigator navigator, AutoCompileUserListValue autoCompileUserListValue)
        {
            Condition
                .Requires(navigator, nameof(navigator)).IsNotNull();

            // Auto-fill has no error variant. This path ends in a RepeatedStepState or an
            // exception.
            return await CreateAutoCompileStateInternal(navigator, autoCompileUserListValue);
        }

        #endregion

        /// <summary>
        /// Shared path for both serial number overloads. The scanned value goes to the item value
        /// factory so the computed defaults can use it.
        /// </summary>
        private async Task<IStepStateBase> CreateQuickSerialNumberStateAsyncInternal(IStepNavigator navigator, QuickSerialNumberScanned quickSerialNumber, WorkflowException ex)
        {
            // The frame's IdStep decides which earlier steps and variable describers count as
            // previous. The default phases and several view models read those lists.
            var stepNavigatorFrame = navigator.CurrentStepFrame;

            var previousSteps = navigator.GetPreviousSteps(stepNavigatorFrame.IdStep);
            var previousVariableDescribers = navigator.GetPreviousStepsVariableDescribers(stepNavigatorFrame.IdStep);

            // The builders created below all get this one model reference.
            var model = _ModelSession.GetActiveTransactionModel();
            // This builder is shared by the view models, such as PDF preview.
            IWorkflowSaveDataBuilder workflowSaveDatabuilder = new WorkflowSaveDataBuilder(
                model,
                _User,
                _Center,
                navigator,
                _CustomerRevisionRepository,
                _UserListValuesRepository,
                _FileManager);

            // The item value factory gets its own save data builder, separate from the one handed
            // to the view models.
            IItemValueFactory itemValueFactory = new ItemValueFactory(
                _Formula,
                _CustomerRevisionRepository,
                _ProductRevisionRepository,
                _CategoryRepository,
                _ListRepository,
                _UserListSearcherItemRepository,
                _AdditionalUserListFunction,
                new WorkflowSaveDataBuilder(
                    model,
                    _User,
                    _Center,
                    navigator,
                    _CustomerRevisionRepository,
                    _UserListValuesRepository,
                    _FileManager),
                _Center,
                _User,
                _ClientTimeZoneInfo,
                _EngineTimeZoneInfo,
                quickSerialNumber);

            // Needs only the formula. It is handed to the default phases and later to the created
            // state.
            IStateItemValueFactory stateItemValueFactory = new StateItemValueFactory(_Formula);

            // Computes the user list containers during the user list phase of the defaults.
            IUserListValuesContainersCalculator userListValuesContainersCalculator = new UserListValuesContainersCalculator(
                model,
                _Center,
                _User,
                _UserListValuesRepository,
                _Formula,
                _DeserializerFactory);

            // Both stay null unless the frame is a details frame. Inside that branch every path
            // returns, so the final throw runs only for other frames.
            IStepBase currentStep = null;
            IStateData currentStateData = null;

            // Only a details frame carries the Index and StepDescriber that a repeated step needs.
            if (stepNavigatorFrame is IStepNavigatorDetailsFrame detailsStepFrame)
            {
                // One container builder is shared by the default phases and most view models of
                // this step.
                IDataContainerBuilder dataContainerBuilder = new DataContainerBuilder(_User, _Center, model);

                // Forward means this step and index are not yet in the active transaction. It
                // decides both whether the step is built fresh or cloned, and whether forward or
                // backward defaults are computed. Index.Value throws if the frame has no index.
                var forward = !_ModelSession.ActiveTransactionContainsStep(detailsStepFrame.StepDescriber, detailsStepFrame.Index.Value);
                // State data is built fresh on each call from the frame's describers, even when
                // the step itself is cloned from the session. The default phases and the per-item
                // enabling lookups both read it.
                currentStateData = await GetStateData(detailsStepFrame);
                // forward true builds a new step for the index from describers, and false clones
                // the step stored for that index.
                currentStep = GetStep(detailsStepFrame, forward);

                // A null step fails the first precondition in SetStepDefaultValues, so GetStep
                // must return something that is an ICommonStep. Only agenda items of this step and
                // this index reach the phases.
                await SetStepDefaultValues(
                    currentStep as ICommonStep,
                    currentStateData,
                    previousSteps,
                    previousVariableDescribers,
                    userListValuesContainersCalculator,
                    _AgendaItems.Where(ai => ai.VariableDescriber.IdStep == navigator.CurrentStepFrame.IdStep && ai.Index == detailsStepFrame.Index),
                    dataContainerBuilder,
                    itemValueFactory,
                    stateItemValueFactory,
                    forward);

                // Holds one view model per item, and the whole list is handed to the state.
                var viewModels = new List<IWorkflowViewModel>();

                // fromExistent uses the ActiveTransactionContainsStep overload without an index,
                // unlike the forward check above; the GPS view model receives it. The enabling
                // item is looked up by the item's variable id and index. When no agenda item
                // matches, GetViewModel builds a default one from the describer.
                await (currentStep as IRepeatedStep).GetItems().ForEachAsync(async i => viewModels.Add(
                    await GetViewModel(
                        i,
                        currentStateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem,
                        _ModelSession.ActiveTransactionContainsStep(detailsStepFrame.StepDescriber),
                        _AgendaItems.FirstOrDefault(a => a.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable && a.Index == detailsStepFrame.Index),
                        _Formula,
                        dataContainerBuilder,
                        previousSteps,
                        previousVariableDescribers,
                        (ICommonStep)currentStep,
                        workflowSaveDatabuilder)));

                // The step is stored only after every view model is built. This way the stored
                // step already holds the computed defaults and the empty values given to disabled
                // items.
                _ModelSession.AddOrUpdate(currentStep as IRepeatedStep, navigator.CurrentStepFrame.VariableDescribers);

                // A scan that failed carries its exception into a dedicated error state. Otherwise
                // the ordinary repeated step state is returned.
                if (ex == null)
                {
                    // The same item value factory, state item value factory and view models used
                    // above are handed over, so the state keeps working with the objects that
                    // produced the defaults.
                    return await RepeatedStepState.CreateAsync(
                        _Configuration,
                        currentStep as IRepeatedStep,
                        currentStateData,
                        navigator,
                        _User,
                        _Center,
                        _ModelSession,
                        _DeserializerFactory,
                        _Formula,
                        _UserListValuesRepository,
                        _UserListFieldsRepository,
                        _CustomerRevisionRepository,
                        _ProductRevisionRepository,
                        _CategoryRepository,
                        _ListRepository,
                        _UserListSearcherItemRepository,
                        itemValueFactory,
                        stateItemValueFactory,
                        viewModels,
                        _AgendaItems,
                        _FileManager,
                        _GpsManager,
                        _MediaManager,
                        _ImageCompressor,
                        _InstanceVariableRepository,
                        _ClientTimeZoneInfo,
                        _EngineTimeZoneInfo);
                }
                else
                {
                    // Takes the same arguments as the ordinary state, with ex added at the end, so
                    // the error state gets the same step, state data and view models a successful
                    // scan would.
                    return await QuickSerialNumberErrorRepeatedStepState.CreateAsync(_Configuration,
                        currentStep as IRepeatedStep,
                        currentStateData,
                        navigator,
                        _User,
                        _Center,
                        _ModelSession,
                        _DeserializerFactory,
                        _Formula,
                        _UserListValuesRepository,
                        _UserListFieldsRepository,
                        _CustomerRevisionRepository,
                        _ProductRevisionRepository,
                        _CategoryRepository,
                        _ListRepository,
                        _UserListSearcherItemRepository,
                        itemValueFactory,
                        stateItemValueFactory,
                        viewModels,
                        _AgendaItems,
                        _FileManager,
                        _GpsManager,
                        _MediaManager,
                        _ImageCompressor,
                        _InstanceVariableRepository,
                        _ClientTimeZoneInfo,
                        _EngineTimeZoneInfo,
                        ex);
                }
            }

            // A frame that is not a details frame cannot describe a repeated index, so it ends in
            // an exception.
            throw new Exception();
        }

        /// <summary>
        /// Same sequence as the serial number path, but the auto-filled value goes to the item
        /// value factory instead.
        /// </summary>
        private async Task<IStepStateBase> CreateAutoCompileStateInternal(IStepNavigator navigator, AutoCompileUserListValue autoCompileUserListValue)
        {
            // From here on the steps match the serial number path. The difference is the value
            // given to ItemValueFactory and the lack of an error branch.
            var stepNavigatorFrame = navigator.CurrentStepFrame;

            var previousSteps = navigator.GetPreviousSteps(stepNavigatorFrame.IdStep);
            var previousVariableDescribers = navigator.GetPreviousStepsVariableDescribers(stepNavigatorFrame.IdStep);

            var model = _ModelSession.GetActiveTransactionModel();
            // Created per call, like every builder in this method, so none outlives one state
            // build.
            IWorkflowSaveDataBuilder workflowSaveDatabuilder = new WorkflowSaveDataBuilder(
                model,
                _User,
                _Center,
                navigator,
                _CustomerRevisionRepository,
                _UserListValuesRepository,
                _FileManager);

            // The auto-filled user list value takes the place that the scanned serial number has
            // in the other path.
            IItemValueFactory itemValueFactory = new ItemValueFactory(_Formula,
                _CustomerRevisionRepository,
                _ProductRevisionRepository,
                _CategoryRepository,
                _ListRepository,
                _UserListSearcherItemRepository,
                _AdditionalUserListFunction,
                new WorkflowSaveDataBuilder(
                    model,
                    _User,
                    _Center,
                    navigator,
                    _CustomerRevisionRepository,
                    _UserListValuesRepository,
                    _FileManager),
                _Center,
                _User,
                _ClientTimeZoneInfo,
                _EngineTimeZoneInfo,
                autoCompileUserListValue);

            // Shared by the default phases and the created state.
            IStateItemValueFactory stateItemValueFactory = new StateItemValueFactory(_Formula);

            // Used only in the user list phase of SetStepDefaultValues.
            IUserListValuesContainersCalculator userListValuesContainersCalculator = new UserListValuesContainersCalculator(
                model,
                _Center,
                _User,
                _UserListValuesRepository,
                _Formula,
                _DeserializerFactory);

            // Both stay null unless the frame is a details frame. In that case the branch below
            // always returns.
            IStepBase currentStep = null;
            IStateData currentStateData = null;

            if (stepNavigatorFrame is IStepNavigatorDetailsFrame detailsStepFrame)
            {
                // Shared by the default phases and the view models for list items and serial
                // numbers.
                IDataContainerBuilder dataContainerBuilder = new DataContainerBuilder(_User, _Center, model);

                // Same meaning as in the serial number path: a missing index means the step is
                // built fresh.
                var forward = !_ModelSession.ActiveTransactionContainsStep(detailsStepFrame.StepDescriber, detailsStepFrame.Index.Value);
                // Built fresh on each call, as in the serial number path. GetStateData itself
                // would use index 0 for a missing index, but the forward check above has already
                // read Index.Value.
                currentStateData = await GetStateData(detailsStepFrame);
                // forward true builds a new step for the index, and false clones the stored one.
                currentStep = GetStep(detailsStepFrame, forward);

                // Gets the same agenda filter as the serial number path: this step's id and this
                // frame's index.
                await SetStepDefaultValues(currentStep as ICommonStep,
                    currentStateData,
                    previousSteps,
                    previousVariableDescribers,
                    userListValuesContainersCalculator,
                    _AgendaItems.Where(ai => ai.VariableDescriber.IdStep == navigator.CurrentStepFrame.IdStep && ai.Index == detailsStepFrame.Index),
                    dataContainerBuilder,
                    itemValueFactory,
                    stateItemValueFactory,
                    forward);

                // One view model per item, in the order they are added, passed whole to the state.
                var viewModels = new List<IWorkflowViewModel>();

                (currentStep as IRepeatedStep).GetItems();

                // Each view model gets the same inputs as in the serial number path, including
                // fromExistent from the step-level lookup without an index.
                await (currentStep as IRepeatedStep).GetItems().ForEachAsync(async i => viewModels.Add(
                    await GetViewModel(
                        i,
                        currentStateData.EnablingStateItems.GetStateItem(i.VariableDescriber.IdVariable, i.Index) as IEnablingStateItem,
                        _ModelSession.ActiveTransactionContainsStep(detailsStepFrame.StepDescriber),
                        _AgendaItems.FirstOrDefault(a => a.VariableDescriber.IdVariable == i.VariableDescriber.IdVariable && a.Index == detailsStepFrame.Index),
                        _Formula,
                        dataContainerBuilder,
                        previousSteps,
                        previousVariableDescribers,
                        (ICommonStep)currentStep,
                        workflowSaveDatabuilder)));

                // Stored after the view models are built, for the same reason as in the serial
                // number path.
                _ModelSession.AddOrUpdate(currentStep as IRepeatedStep, navigator.CurrentStepFrame.VariableDescribers);

                // Always the ordinary state, built with the same factories and view models that
                // produced the defaults.
                return await RepeatedStepState.CreateAsync(
                    _Configuration,
                    currentStep as IRepeatedStep,
                    currentStateData,
                    navigator,
                    _User,
                    _Center,
                    _ModelSession,
                    _DeserializerFactory,
                    _Formula,
                    _UserListValuesRepository,
                    _UserListFieldsRepository,
                    _CustomerRevisionRepository,
                    _ProductRevisionRepository,
                    _CategoryRepository,
                    _ListRepository,
                    _UserListSearcherItemRepository,
                    itemValueFactory,
                    stateItemValueFactory,
                    viewModels,
                    _AgendaItems,
                    _FileManager,
                    _GpsManager,
                    _MediaManager,
                    _ImageCompressor,
                    _InstanceVariableRepository,
                    _ClientTimeZoneInfo,
                    _EngineTimeZoneInfo);
            }

            // Reached only for a frame that is not a details frame. Nothing has been written to
            // the session by then.
            throw new Exception();
        }

        /// <summary>
        /// Returns a new repeated step built from the describers for the frame's index when going
        /// forward. Otherwise it returns a clone of the step stored for that index.
        /// </summary>
        private IStepBase GetStep(IStepNavigatorDetailsFrame stepNavigatorFrame, bool forward)
        {
            // Filled by exactly one of the two branches below.
            IRepeatedStep step = null;

            if (forward)
            {
                // Builds the step for one index from the step describer and its variable
                // describers. Index.Value throws InvalidOperationException if the frame has no
                // index.
                step = new RepeatedStepBuilder(stepNavigatorFrame.StepDescriber,
                    stepNavigatorFrame.VariableDescribers,
                    _DeserializerFactory)
                    .Create(stepNavigatorFrame.Index.Value);
            }
            else
            {
                // Revisiting works on a clone, so the stored step changes only when AddOrUpdate
                // writes it back below.
                step = _ModelSession.GetActiveTransactionStep(stepNavigatorFrame.StepDescriber, stepNavigatorFrame.Index.Value).Clone() as IRepeatedStep;
            }

            // Returned as IStepBase. The callers cast it back to ICommonStep for the default
            // phases and to IRepeatedStep for items and storage.
            return step;
        }

        /// <summary>
        /// Fills the step's items with default values using the forward or backward strategy. The
        /// step must be an IStep or an IRepeatedStep.
        /// </summary>
        private async Task SetStepDefaultValues(ICommonStep step, IStateData stateData, IStepBaseDescriber[] previousSteps, IEnumerable<IVariableDescriber> previousVariableDescribers, IUserListValuesContainersCalculator userListValuesContainersCalculator, IEnumerable<IAgendaItem> agendaItems, IDataContainerBuilder dataContainerBuilder, IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory, bool forward)
        {
            // The checks run top to bottom, so the first failing one decides which argument the
            // exception names.
            Condition
                .Requires(step, nameof(step)).IsNotNull();
            Condition
                .Requires(previousSteps, nameof(previousSteps)).IsNotNull();
            Condition
                .Requires(previousSteps, nameof(previousVariableDescribers)).IsNotNull();
            Condition
                .Requires(userListValuesContainersCalculator, nameof(userListValuesContainersCalculator)).IsNotNull();
            Condition
                .Requires(agendaItems, nameof(agendaItems)).IsNotNull();
            Condition
                .Requires(agendaItems, nameof(dataContainerBuilder)).IsNotNull();
            // The item value factory holds the scanned or auto-filled value that the phases draw
            // on.
            Condition
                .Requires(itemValueFactory, nameof(itemValueFactory)).IsNotNull();
            Condition
                .Requires(stateItemValueFactory, nameof(stateItemValueFactory)).IsNotNull();
            // Any other step type fails with an ArgumentException and not the library's default
            // exception.
            Condition
                .WithExceptionOnFailure<ArgumentException>()
                .Requires(step, nameof(step))
                .Evaluate(step is IStep || step is IRepeatedStep);

            // Both strategies take the same collaborators; only the choice between them depends on
            // forward.
            IComputeItemsStrategy computeItemsStrategy;

            if (forward)
            {
                // Forward: the step was just built from describers, so it holds no stored values
                // yet.
                computeItemsStrategy = new ForwardComputeItemsStrategy(_Configuration,
                    itemValueFactory,
                    stateItemValueFactory,
                    userListValuesContainersCalculator,
                    dataContainerBuilder);
            }
            else
            {
                // Backward: the step is a clone of the stored one, so its saved values are present
                // when the phases run.
                computeItemsStrategy = new BackwardComputeItemsStrategy(_Configuration,
                    itemValueFactory,
                    stateItemValueFactory,
                    userListValuesContainersCalculator,
                    dataContainerBuilder);
            }

            // The phases run in a fixed order. Non-dependent recomputing values come first, so
            // dependent recomputing values can read them. User lists are computed after both
            // phases. Non-recomputing values come last.
            await computeItemsStrategy.ComputeNonDependentRecomputingPhase(step, stateData, agendaItems, previousSteps, previousVariableDescribers);
            // Gets the same state data, agenda items and previous steps as the first phase, and
            // runs after it.
            await computeItemsStrategy.ComputeDependentRecomputingPhase(step, stateData, agendaItems, previousSteps, previousVariableDescribers);
            // This phase takes no state data or agenda items; it works from the step and the
            // previous steps only.
            await computeItemsStrategy.ComputeUsersListsPhase(step, previousSteps, previousVariableDescribers);
            // Runs last, so it sees the results of every earlier phase.
            await computeItemsStrategy.ComputeNonRecomputingPhase(step, stateData, agendaItems, previousSteps, previousVariableDescribers);
        }

        /// <summary>
        /// Builds the view model that matches the item's runtime type. The checks run in order and
        /// the first interface that matches wins. Reordering them changes the result for any item
        /// that implements more than one of these interfaces. enablingStateItem must be non-null
        /// and must hold a value, because its Value.Value is read.
        /// </summary>
        private async Task<IWorkflowViewModel> GetViewModel(IItem item,
            IEnablingStateItem enablingStateItem,
            bool fromExistent,
            IAgendaItem agendaItem,
            IFormula formula,
            IDataContainerBuilder dataContainerBuilder,
            IStepBaseDescriber[] previousSteps,
            IEnumerable<IVariableDescriber> previousVariableDescribers,
            ICommonStep currentStep,
            IWorkflowSaveDataBuilder workflowSaveDataBuilder)
        {
            // Every branch below assigns it or throws, so it is never null at the return.
            IWorkflowViewModel viewModel = null;
            // Tested first, so an item that also implements a later interface is shown as a serial
            // number.
            if (item is ISerialNumberItem)
            {
                // A disabled item is given an empty value before its view model is built, so a
                // disabled field never keeps a default or a previous value. Every branch below
                // follows the same rule.
                if (!enablingStateItem.Value.Value)
                    await (item as ISerialNumberItem).SetValue(new SerialNumberItemValue());

                // An agenda item passed in is used when it has the matching agenda type. If it is
                // null or of another type, as yields null and a default is built from this item's
                // describer and index.
                viewModel = new SerialNumberViewModel(
                    enablingStateItem,
                    item as ISerialNumberItem,
                    agendaItem as ISerialNumberAgendaItem ?? await new SerialNumberAgendaItemBuilder(item.VariableDescriber as ISerialNumberVariableDescriber).CreateAsync(item.Index) as ISerialNumberAgendaItem,
                    formula,
                    dataContainerBuilder,
                    previousSteps,
                    previousVariableDescribers,
                    currentStep);
            }
            else if (item is IStringTextItem)
            {
                // Example: when the enabling flag is false, any text is replaced by a new
                // StringTextItemValue before StringTextViewModel reads the item.
                if (!enablingStateItem.Value.Value)
                    await (item as IStringTextItem).SetValue(new StringTextItemValue());

                viewModel = new StringTextViewModel(
                        enablingStateItem,
                        item as IStringTextItem,
                        agendaItem as IStringTextAgendaItem ?? await new StringTextAgendaItemBuilder(item.VariableDescriber as IStringTextVariableDescriber).CreateAsync(item.Index) as IStringTextAgendaItem);
            }
            else if (item is ICategoryListItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as ICategoryListItem).SetValue(new CategoryListItemValue());

                // The category filter comes from a new container builder over the active model,
                // not from the shared dataContainerBuilder that the list branch uses.
                viewModel = new CategoryListViewModel(
                        enablingStateItem,
                        item as ICategoryListItem,
                        agendaItem as ICategoryListAgendaItem ?? await new CategoryListAgendaItemBuilder(item.VariableDescriber as CategoryListVariableDescriber, _CategoryRepository, _Center.IdCenter).CreateAsync(item.Index) as ICategoryListAgendaItem,
                        _CategoryRepository,
                        _User.IdUser,
                        _Center.IdCenter,
                        new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers));
            }
            else if (item is ICheckItem)
            {
                // Same rule for check items: a disabled check is reset to a new CheckItemValue
                // first.
                if (!enablingStateItem.Value.Value)
                    await (item as ICheckItem).SetValue(new CheckItemValue());

                viewModel = new CheckViewModel(
                        enablingStateItem,
                        item as ICheckItem,
                        agendaItem as ICheckAgendaItem ?? await new CheckAgendaItemBuilder(item.VariableDescriber as ICheckVariableDescriber).CreateAsync(item.Index) as ICheckAgendaItem);
            }
            else if (item is ICustomerItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as ICustomerItem).SetValue(new CustomerItemValue());

                // Like the category list, this branch builds its own container builder for the
                // filter.
                viewModel = new CustomerViewModel(
                        enablingStateItem,
                        item as ICustomerItem,
                        agendaItem as ICustomerAgendaItem ?? await new CustomerAgendaItemBuilder(item.VariableDescriber as ICustomerVariableDescriber, _CustomerRevisionRepository).CreateAsync(item.Index) as ICustomerAgendaItem,
                        _CustomerRevisionRepository,
                        new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers));
            }
            else if (item is IDateTimeItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IDateTimeItem).SetValue(new DateTimeItemValue());

                // Date time is the only branch besides the searcher that needs both time zones.
                viewModel = new DateTimeViewModel(
                        enablingStateItem,
                        item as IDateTimeItem,
                        agendaItem as IDateTimeAgendaItem ?? await new DateTimeAgendaItemBuilder(item.VariableDescriber as IDateTimeVariableDescriber).CreateAsync(item.Index) as IDateTimeAgendaItem,
                        _ClientTimeZoneInfo,
                        _EngineTimeZoneInfo);
            }
            else if (item is IDoubleTextItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IDoubleTextItem).SetValue(new DoubleTextItemValue());

                // The default agenda item is built from the double text describer for this item's
                // index when none matched.
                viewModel = new DoubleTextViewModel(
                        enablingStateItem,
                        item as IDoubleTextItem,
                        agendaItem as IDoubleTextAgendaItem ?? await new DoubleTextAgendaItemBuilder(item.VariableDescriber as IDoubleTextVariableDescriber).CreateAsync(item.Index) as IDoubleTextAgendaItem);
            }
            else if (item is IFixedListItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IFixedListItem).SetValue(new FixedListItemValue());

                // The fixed list default agenda item needs only its describer, with no repository.
                viewModel = new FixedListViewModel(
                        enablingStateItem,
                        item as IFixedListItem,
                        agendaItem as IFixedListAgendaItem ?? await new FixedListAgendaItemBuilder(item.VariableDescriber as IFixedListVariableDescriber).CreateAsync(item.Index) as IFixedListAgendaItem);
            }
            else if (item is IIntegerTextItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IIntegerTextItem).SetValue(new IntegerTextItemValue());

                // The integer text default agenda item is built from its describer and this item's
                // index when none matched.
                viewModel = new IntegerTextViewModel(
                        enablingStateItem,
                        item as IIntegerTextItem,
                        agendaItem as IIntegerTextAgendaItem ?? await new IntegerTextAgendaItemBuilder(item.VariableDescriber as IIntegerTextVariableDescriber).CreateAsync(item.Index) as IIntegerTextAgendaItem);
            }
            else if (item is ILabelItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as ILabelItem).SetValue(new LabelItemValue());

                // Labels follow the same reset rule even though they have no repository or extra
                // inputs.
                viewModel = new LabelViewModel(
                        enablingStateItem,
                        item as ILabelItem,
                        agendaItem as ILabelAgendaItem ?? await new LabelAgendaItemBuilder(item.VariableDescriber as ILabelVariableDescriber).CreateAsync(item.Index) as ILabelAgendaItem);
            }
            else if (item is IListItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IListItem).SetValue(new ListItemValue());

                // The list branch reuses the shared dataContainerBuilder for its category filter,
                // unlike the category list, customer and product branches.
                viewModel = new ListViewModel(
                        enablingStateItem,
                        item as IListItem,
                        agendaItem as IListAgendaItem ?? await new ListAgendaItemBuilder(item.VariableDescriber as IListVariableDescriber, _ListRepository, _Center.IdCenter).CreateAsync(item.Index) as IListAgendaItem,
                        _ListRepository,
                        _User.IdUser,
                        _Center.IdCenter,
                        dataContainerBuilder.CreateForCategoryFilter(previousSteps, previousVariableDescribers));
            }
            else if (item is IProductItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IProductItem).SetValue(new ProductItemValue());

                // The product default agenda item needs the product revision repository, which the
                // view model also gets.
                viewModel = new ProductViewModel(
                        enablingStateItem,
                        item as IProductItem,
                        agendaItem as IProductAgendaItem ?? await new ProductAgendaItemBuilder(item.VariableDescriber as IProductVariableDescriber, _ProductRevisionRepository).CreateAsync(item.Index) as IProductAgendaItem,
                        _ProductRevisionRepository,
                        new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers));
            }
            else if (item is ISignatureItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as ISignatureItem).SetValue(new SignatureItemValue());

                // The signature view model gets the file manager, the session's UiInstance and the
                // instance variable repository.
                viewModel = new SignatureViewModel(
                        enablingStateItem,
                        item as ISignatureItem,
                        agendaItem as ISignatureAgendaItem ?? await new SignatureAgendaItemBuilder(item.VariableDescriber as ISignatureVariableDescriber).CreateAsync(item.Index) as ISignatureAgendaItem,
                        _FileManager,
                        _ModelSession.UiInstance,
                        _InstanceVariableRepository);
            }
            else if (item is IGpsItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IGpsItem).SetValue(new GpsItemValue());

                // fromExistent reaches only this view model. It tells the GPS view model whether
                // the step was already stored.
                viewModel = new GpsViewModel(
                        enablingStateItem,
                        item as IGpsItem,
                        agendaItem as IGpsAgendaItem ?? await new GpsAgendaItemBuilder(item.VariableDescriber as IGpsVariableDescriber).CreateAsync(item.Index) as IGpsAgendaItem,
                        _GpsManager,
                        fromExistent);
            }
            else if (item is IPhotoItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IPhotoItem).SetValue(new PhotoItemValue());

                // The photo view model gets the same UiInstance and repository as the signature
                // one, plus the media manager and image compressor.
                viewModel = new PhotoViewModel(
                        enablingStateItem,
                        item as IPhotoItem,
                        agendaItem as IPhotoAgendaItem ?? await new PhotoAgendaItemBuilder(item.VariableDescriber as IPhotoVariableDescriber).CreateAsync(item.Index) as IPhotoAgendaItem,
                        _FileManager,
                        _MediaManager,
                        _ImageCompressor,
                        _ModelSession.UiInstance,
                        _InstanceVariableRepository);
            }
            else if (item is IUserListSearcherItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IUserListSearcherItem).SetValue(new UserListSearcherItemValue());

                // The searcher gets its own container builder and not the shared one.
                var UserListSearcherDataContainerBuilder = new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel());

                // The searcher also gets _AdditionalUserListFunction, so its lookups can include
                // values rows held in the active transaction next to those from the repository.
                viewModel = new UserListSearcherViewModel(
                        enablingStateItem,
                        item as IUserListSearcherItem,
                        agendaItem as IUserListSearcherAgendaItem ?? await new UserListSearcherAgendaItemBuilder(item.VariableDescriber as IUserListSearcherVariableDescriber).CreateAsync(item.Index) as IUserListSearcherAgendaItem,
                        _UserListSearcherItemRepository,
                        _AdditionalUserListFunction,
                        _Formula,
                        UserListSearcherDataContainerBuilder,
                        previousSteps,
                        previousVariableDescribers,
                        currentStep,
                        _Center,
                        _User,
                        _ClientTimeZoneInfo,
                        _EngineTimeZoneInfo);
            }
            else if (item is IPdfPreviewItem)
            {
                if (!enablingStateItem.Value.Value)
                    await (item as IPdfPreviewItem).SetValue(new PdfPreviewItemValue());

                // Gets the save data builder shared by the view models, not the separate one built
                // into the item value factory.
                viewModel = new PdfPreviewViewModel(
                        enablingStateItem,
                        item as IPdfPreviewItem,
                        agendaItem as IPdfPreviewAgendaItem ?? await new PdfPreviewAgendaItemBuilder(item.VariableDescriber as IPdfPreviewVariableDescriber).CreateAsync(item.Index) as IPdfPreviewAgendaItem,
                        workflowSaveDataBuilder);
            }
            else
            {
                // An item type with no view model is rejected, so no step is shown with a missing
                // field.
                throw new Exception();
            }

            // The view model is returned to the caller's list. The item may already have been
            // reset to an empty value at this point.
            return viewModel;
        }

        /// <summary>
        /// Unlike GetStep, this accepts a frame without an index by falling back to 0. Both callers
        /// read Index.Value before reaching here.
        /// </summary>
        private async Task<IStateData> GetStateData(IStepNavigatorDetailsFrame stepNavigatorFrame)
        {
            // A frame without an index builds state data for index 0.
            return await new RepeatedStepStateDataBuilder(stepNavigatorFrame.VariableDescribers).Create(stepNavigatorFrame.Index.GetValueOrDefault());
        }
    }
}
