/*
 * Builds the runtime state for the frame the step navigator currently points at, choosing the path
 * by the frame's type in CreateStateAsync. For a first-level step frame or a repeated-step detail
 * frame, it builds state data and either creates a new step or clones the one the active
 * transaction already holds. It then fills item values through four compute phases, wraps each
 * item in a view model, stores the step in the model session and returns a StepState or
 * RepeatedStepState. For a summary frame, it builds two repeater view models and stores the step
 * inside a transaction it opens and commits itself; the summary state may be replaced by the
 * result of an auto-compile pass. The constructor stores one set of services shared by every call
 * and builds a delegate that reads user-list values from the active transaction model.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Save;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;
using IListItem = ValvaRex.Workflow.DocumentModel.IListItem;
using IUserListSearcherItem = ValvaRex.Workflow.DocumentModel.IUserListSearcherItem;

namespace ValvaRex.Workflow.State
{
    internal class StateBuilder : IStateBuilder
    {
        /// <summary>
        /// Workflow settings forwarded to both compute strategies, to every state object created
        /// here and to the auto-compile manager.
        /// </summary>
        private readonly WorkflowConfiguration _Configuration;

        /// <summary>
        /// Holds the active transaction. CreateStateAsync asks it whether a step was already
        /// visited and reads stored steps and the transaction model from it. Each built step is
        /// written back to it with AddOrUpdate, and it opens and commits the transaction on the
        /// summary path.
        /// </summary>
        private readonly IModelSession _ModelSession;

        /// <summary>
        /// Formula engine shared by the item value factories, the user-list values calculator,
        /// several view models, the returned states and the user-list delegate's consumers.
        /// </summary>
        private readonly IFormula _Formula;

        /// <summary>
        /// Passed to the step builders, the user-list values container calculator, each state
        /// object and the auto-compile manager.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;

        private readonly IUserListValuesRepository _UserListValuesRepository;

        private readonly IUserListFieldsRepository _UserListFieldsRepository;

        private readonly IEntityRevisionRepository _CustomerRevisionRepository;

        private readonly IProductRevisionRepository _ProductRevisionRepository;

        private readonly ICategoryRepository _CategoryRepository;

        private readonly IListRepository _ListRepository;

        private readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;

        private readonly IInstanceVariableRepository _InstanceVariableRepository;

        /// <summary>
        /// Current user and center, given to most builders, view models and states. Their ids also
        /// go separately to the category and list view models, and the center id to the category
        /// and list agenda item builders.
        /// </summary>
        private readonly IUser _User;

        private readonly ICenter _Center;

        /// <summary>
        /// Agenda items for the whole workflow. CreateStateAsync narrows them by step id, and for
        /// repeated steps also by index, before the compute phases. View model lookups instead
        /// match them by variable id.
        /// </summary>
        private readonly IEnumerable<IAgendaItem> _AgendaItems;

        private readonly IFileManager _FileManager;

        /// <summary>
        /// Device services reach only the view models, the states and the auto-compile manager: GPS
        /// for GPS items, and media manager and image compressor for photos. The file manager is
        /// also used by signatures and by the save data builder.
        /// </summary>
        private readonly ITDoxGps _GpsManager;

        private readonly IMediaManager _MediaManager;

        private readonly IImageCompressor _ImageCompressor;

        /// <summary>
        /// Given a user-list code and a set of step describers, returns the latest values recorded
        /// for that list in the active transaction model, one entry per distinct values code. It is
        /// built once in the constructor and shared by the item value factory and every user-list
        /// searcher view model.
        /// </summary>
        private readonly Func<string, IStepBaseDescriber[], IEnumerable<IUserListValuesProperties>> _AdditionalUserListFunction;

        /// <summary>
        /// Client and engine time zones always travel together: to the item value factory, the
        /// date-time and user-list searcher view models, each state and the auto-compile manager.
        /// </summary>
        private readonly TimeZoneInfo _ClientTimeZoneInfo;

        private readonly TimeZoneInfo _EngineTimeZoneInfo;


        /// <summary>
        /// Conditions throws when a checked argument is null, so a missing service fails here at
        /// construction rather than later inside CreateStateAsync or one of the view models built
        /// from it.
        /// </summary>
        public StateBuilder(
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
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(modelSession, nameof(modelSession)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(user, nameof(user)).IsNotNull();
            Condition.Requires(center, nameof(center)).IsNotNull();
            Condition.Requires(agendaItems, nameof(agendaItems)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            _Configuration = configuration;
            _ModelSession = modelSession;
            _Formula = formula;
            _DeserializerFactory = deserializerFactory;
            _UserListValuesRepository = userListValuesRepository;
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
            _UserListFieldsRepository = userListFieldsRepository;
            _InstanceVariableRepository = instanceVariableRepository;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;

            // The lambda reads _ModelSession each time it runs. It therefore sees whichever
            // transaction model is active when an item or view model invokes it, not the one
            // active when the builder was constructed.
            _AdditionalUserListFunction = (userListCode, steps) =>
            {
                // Collects the user-list containers of every step in the model and keeps those
                // with the requested list code. It reduces them to distinct values codes, then
                // asks the model for the last container of each code across the given steps and
                // drops codes that yield null. For example, containers with values codes A, B and
                // A for list code L give two lookups, one for A and one for B, and so at most two
                // results.
                return _ModelSession.GetActiveTransactionModel().GetAllStepsUserListValuesContainers()
                                        .SelectMany(x => x.Value.GetUserListValuesContainers().Where(c => c.UserListCode == userListCode))
                                        .Select(c => c.UserListValuesCode)
                                        .Distinct()
                                        .Select(u => _ModelSession.GetActiveTransactionModel().GetLastUserListValuesContainer(userListCode, u, steps))
                                        .Where(u => u != null)
                                        .Select(u =>
                                        {
                                            // Entries built here are read from the transaction
                                            // model rather than a repository row, and always carry
                                            // Guid.Empty as their identifier.
                                            var idUserListValues = Guid.Empty;
                                            var userListCode = u.UserListCode;
                                            var userListValuesCode = u.UserListValuesCode;
                                            var text1 = u.Text1.Value;
                                            var text2 = u.Text2.Value;
                                            var text3 = u.Text3.Value;
                                            // Empty numeric, integer and date fields become the
                                            // MinValue of their type, while text and bit fields
                                            // pass through unchanged. A null Numeric1, for
                                            // instance, arrives as double.MinValue, and a null
                                            // Date2 as DateTime.MinValue.
                                            var numeric1 = u.Numeric1.Value ?? double.MinValue;
                                            var numeric2 = u.Numeric2.Value ?? double.MinValue;
                                            var numeric3 = u.Numeric3.Value ?? double.MinValue;
                                            var integer1 = u.Integer1.Value ?? int.MinValue;
                                            var integer2 = u.Integer2.Value ?? int.MinValue;
                                            var integer3 = u.Integer3.Value ?? int.MinValue;
                                            var bit1 = u.Bit1.Value;
                                            var bit2 = u.Bit2.Value;
                                            var bit3 = u.Bit3.Value;
                                            var date1 = u.Date1.Value ?? DateTime.MinValue;
                                            var date2 = u.Date2.Value ?? DateTime.MinValue;
                                            var date3 = u.Date3.Value ?? DateTime.MinValue;
                                            // A container whose change action is Delete is always
                                            // reported as disabled, whatever its IsEnabled value
                                            // holds; any other action keeps IsEnabled as recorded.
                                            var isEnabled = u.ChangeAction == InstanceUsersListChangeAction.Delete ? false : u.IsEnabled.Value;

                                            return new UserListValuesProperties
                                            (
                                                idUserListValues, 
                                                userListCode,
                                                userListValuesCode, 
                                                text1, text2, text3, 
                                                numeric1, numeric2, numeric3, 
                                                integer1, integer2, integer3, 
                                                bit1, bit2, bit3, 
                                                date1, date2, date3, 
                                                isEnabled
                                            );

                                        });
            };
            
    
        }

        /// <summary>
        /// Builds the state in two passes over the frame type. The first pass obtains the step and,
        /// for non-summary frames, its state data and default values. The second builds view
        /// models, saves the step into the model session and creates the matching state object.
        /// CurrentStepFrame must be set, because it is dereferenced with the null-forgiving
        /// operator before any type test.
        /// </summary>
        public async Task<IStepStateBase> CreateStateAsync(IStepNavigator navigator)
        {
            Condition.Requires(navigator, nameof(navigator)).IsNotNull();

            // Creación de objetos y variables de estado
            var previousSteps = navigator.GetPreviousSteps(navigator.CurrentStepFrame!.IdStep);
            var previousVariableDescribers = navigator.GetPreviousStepsVariableDescribers(navigator.CurrentStepFrame!.IdStep);

            // The model is read once and shared by the save data builder, the user-list calculator
            // and the data container builder. GetViewModel instead re-reads the active model
            // whenever it creates its own data container builder.
            var model = _ModelSession.GetActiveTransactionModel();
            // One save data builder per call, given both to the item value factory and to any PDF
            // preview view model built below.
            var workflowSaveDatabuilder = new WorkflowSaveDataBuilder(
                                                    model,
                                                    _User,
                                                    _Center,
                                                    navigator,
                                                    _CustomerRevisionRepository,
                                                    _UserListValuesRepository, 
                                                    _FileManager);

            IItemValueFactory itemValueFactory = new ItemValueFactory(_Formula, 
                                                                      _CustomerRevisionRepository, 
                                                                      _ProductRevisionRepository, 
                                                                      _CategoryRepository,
                                                                      _ListRepository,
                                                                      _UserListSearcherItemRepository,
                                                                      _AdditionalUserListFunction,
                                                                      workflowSaveDatabuilder,
                                                                      _Center, _User, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
            // The state item value factory depends only on the formula engine; both factories are
            // later handed to the compute strategy and to the returned state.
            IStateItemValueFactory stateItemValueFactory = new StateItemValueFactory(_Formula);
            // Bound to the model read above and handed to whichever compute strategy
            // SetStepDefaultValues chooses.
            IUserListValuesContainersCalculator userListValuesContainersCalculator = new UserListValuesContainersCalculator(model, _Center, _User, _UserListValuesRepository, _Formula, _DeserializerFactory);

            // Bound to the same model. It is used by the compute strategies and, for summary
            // frames, by both repeater view models.
            IDataContainerBuilder dataContainerBuilder = new DataContainerBuilder(_User, _Center, model);

            // Creación de stado y pasos
            IStepBase? currentStep = null;
            IStateData? currentStateData = null;

            // forward is true when the active transaction does not yet contain this step's
            // describer. The step is then built new from its describers and the forward strategy
            // fills it. When the step is already contained, forward is false, the stored step is
            // cloned and the backward strategy recomputes it.
            if (navigator.CurrentStepFrame is IStepNavigatorFrame stepNavigatorFrame)
            {
                var forward = !_ModelSession.ActiveTransactionContainsStep(stepNavigatorFrame.StepDescriber);

                // Conviene hacer estos pasos antes de la creación del step (la retrocompatibilidad de los repeticiones rompe aquí!!)
                currentStateData = await GetStateData(stepNavigatorFrame);
                currentStep = await GetStep(stepNavigatorFrame, forward);
                // Only agenda items whose variable belongs to this step id are applied to the
                // step's default values.
                await SetStepDefaultValues(currentStep as ICommonStep, currentStateData, previousSteps, previousVariableDescribers, userListValuesContainersCalculator, _AgendaItems.Where(ai => ai.VariableDescriber.IdStep == stepNavigatorFrame.IdStep), dataContainerBuilder, itemValueFactory, stateItemValueFactory, forward);
            }
            else if(navigator.CurrentStepFrame is IStepNavigatorDetailsFrame stepNavigatoDetailsFrame)
            {
                // For a repeated step, the visited check is made per repetition. Index 2 can
                // therefore be new while indexes 0 and 1 are already stored. A null Index throws
                // here, because its Value is read directly.
                var forward = !_ModelSession.ActiveTransactionContainsStep(stepNavigatoDetailsFrame.StepDescriber, stepNavigatoDetailsFrame.Index!.Value);

                // Conviene hacer estos pasos antes de la creación del step (la retrocompatibilidad de los repeticiones rompe aquí!!)
                currentStateData = await GetStateData(stepNavigatoDetailsFrame);
                // The repeated-step overload of GetStep is synchronous, which is why this call is
                // not awaited like the other two.
                currentStep = GetStep(stepNavigatoDetailsFrame, forward);
                // Agenda items are narrowed to this step id and to the frame's repetition index,
                // so items recorded for other repetitions of the same step do not apply.
                await SetStepDefaultValues(currentStep as ICommonStep, currentStateData, previousSteps, previousVariableDescribers, userListValuesContainersCalculator, _AgendaItems.Where(ai => ai.VariableDescriber.IdStep == stepNavigatoDetailsFrame.IdStep && ai.Index == stepNavigatoDetailsFrame.Index), dataContainerBuilder, itemValueFactory, stateItemValueFactory, forward);
            }
            else if (navigator.CurrentStepFrame is IStepNavigatorSummaryFrame stepNavigatorSummaryFrame)
            {
                // Para los resumen no se puede aplicar un StateData porque contendrá variables de muchos tipos de steps distintos. 
                currentStep = await GetStep(stepNavigatorSummaryFrame, _AgendaItems.Where(ai => ai.VariableDescriber.IdStep == navigator.CurrentStepFrame!.IdStep));

            }
            else
            {
                // Any other frame type raises a plain Exception with no message.
                throw new Exception();
            }

            // Creación de modelos de presentación
            if (navigator.CurrentStepFrame is IStepNavigatorFrame)
            {
                
                var viewModels = new List<IWorkflowViewModel>();

                await ((currentStep as IStep)!.GetItems().ForEachAsync(async i =>
                {
                    // Each item's enabling state is looked up by variable id and repetition index,
                    // and fromExistent reports whether the active transaction already contains the
                    // step. The agenda item is the first whose variable id matches, with no step
                    // filter. fromExistent is evaluated before AddOrUpdate below, so for a newly
                    // built step it is false.
                    viewModels.Add(await GetViewModel(i, currentStateData!.EnablingStateItems.GetStateItem(i.VariableDescriber!.IdVariable, i.Index) as IEnablingStateItem,
                                                        _ModelSession.ActiveTransactionContainsStep(((navigator.CurrentStepFrame as IStepNavigatorFrame)!.StepDescriber!)),
                                                        _AgendaItems.FirstOrDefault(a => a.VariableDescriber!.IdVariable == i.VariableDescriber!.IdVariable),
                                                        _Formula,
                                                        previousSteps,
                                                        previousVariableDescribers,
                                                        (ICommonStep)currentStep, 
                                                        workflowSaveDatabuilder));
                }));

                // The step is stored only after every view model exists, which keeps each
                // fromExistent value above tied to the transaction as it was before this call.
                _ModelSession.AddOrUpdate((currentStep as IStep)!);
                // The state receives the same factories, state data and view models built in this
                // call, together with every shared dependency.
                return await StepState.CreateAsync(_Configuration, (currentStep as IStep)!, currentStateData!, navigator, _User, _Center, _ModelSession, _DeserializerFactory, _Formula, _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, itemValueFactory, stateItemValueFactory, viewModels, _AgendaItems, _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
            }
            else if (navigator.CurrentStepFrame is IStepNavigatorDetailsFrame)
            {
                var viewModels = new List<IWorkflowViewModel>();

                await ((currentStep as IRepeatedStep)!.GetItems().ForEachAsync(async i =>
                {
                    // Works like the first-level loop, except that the visited check and the
                    // agenda item match both include the repetition index.
                    viewModels.Add(await GetViewModel(i, currentStateData!.EnablingStateItems.GetStateItem(i.VariableDescriber!.IdVariable, i.Index) as IEnablingStateItem,
                                                        _ModelSession.ActiveTransactionContainsStep(((navigator.CurrentStepFrame as IStepNavigatorDetailsFrame)!.StepDescriber!), i.Index),
                                                        _AgendaItems.FirstOrDefault(a => a.VariableDescriber!.IdVariable == i.VariableDescriber!.IdVariable && a.Index == (currentStep as IRepeatedStep)!.Index),
                                                        _Formula,
                                                        previousSteps,
                                                        previousVariableDescribers,
                                                        (ICommonStep)currentStep,
                                                        workflowSaveDatabuilder));
                }));
                // Repeated steps are stored together with the frame's variable describers, unlike
                // first-level steps, which are stored on their own.
                _ModelSession.AddOrUpdate((currentStep as IRepeatedStep)!, navigator.CurrentStepFrame!.VariableDescribers);

                // Mirrors the first-level state creation, but with the repeated step and its
                // per-index state data.
                return await RepeatedStepState.CreateAsync(_Configuration, (currentStep as IRepeatedStep)!, currentStateData!, navigator, _User, _Center, _ModelSession, _DeserializerFactory, _Formula, _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, itemValueFactory, stateItemValueFactory, viewModels, _AgendaItems, _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
            }
            else if (navigator.CurrentStepFrame is IStepNavigatorSummaryFrame)
            {
                // Both repeater view models are created before BeginTransaction. They therefore
                // get the data container builder bound to the model read at the start of this
                // call.
                var repeaterViewModel = GetRepeaterViewModel((currentStep as ISummaryStep)!, navigator, dataContainerBuilder);
                var repeaterSummaryViewModel = GetRepeaterSummaryViewModel((currentStep as ISummaryStep)!, navigator, dataContainerBuilder);

                // The summary path is the only one that opens and commits a transaction here;
                // storing the step, building the state and auto-compile all run inside it. No try
                // block surrounds this section, so an exception thrown before CommitTransaction
                // propagates without reaching the commit.
                _ModelSession.BeginTransaction();
                // Unlike the other two paths, which store the step in whatever transaction is
                // already active, this AddOrUpdate runs inside the transaction just opened.
                _ModelSession.AddOrUpdate((currentStep as ISummaryStep)!);

                // The plain summary state is built first. It is either returned as is or given to
                // the auto-compile manager as its starting point.
                ISummaryStepStateInternal summaryStepStateInternal = new SummaryStepState(_Configuration, (currentStep as ISummaryStep)!, navigator, _User, _Center, _ModelSession, _DeserializerFactory, _Formula, _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, _AgendaItems, repeaterViewModel, repeaterSummaryViewModel, _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
                // Auto-compile is considered only when no agenda item targets this step and the
                // previous transaction does not contain its describer. A summary step already
                // present in the previous transaction, or one given agenda items, keeps the plain
                // state even if it has auto-compile variables.
                if (!_AgendaItems.Where(ai => ai.VariableDescriber.IdStep == navigator.CurrentStepFrame.IdStep).Any()
                    &&
                    !_ModelSession.PreviousTransactionContainsStep((navigator.CurrentStepFrame! as IStepNavigatorSummaryFrame)!.StepDescriber!))
                {
                    // It also needs at least one auto-compile variable whose selector formula
                    // exists and has a value type other than None.
                    if(navigator.CurrentStepFrame.VariableDescribers.OfType<IAutoCompileVariableDescriber>()
                                                                    .Any(v => v.AutoCompileUserListSelectorFormula != null && v.AutoCompileUserListSelectorFormula.ValueType != ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None))
                    {
                        // The awaited result replaces the plain state. The as cast yields null
                        // when that result does not implement ISummaryStepStateInternal, and null
                        // would then be returned after the commit.
                        summaryStepStateInternal = await new RepeaterAutoCompileManager(_Configuration,
                                                                                                        _ModelSession,
                                                                                                        _Formula,
                                                                                                        _DeserializerFactory,
                                                                                                        _UserListValuesRepository,
                                                                                                        _UserListFieldsRepository,
                                                                                                        _CustomerRevisionRepository,
                                                                                                        _ProductRevisionRepository,
                                                                                                        _CategoryRepository,
                                                                                                        _ListRepository,
                                                                                                        _UserListSearcherItemRepository, 
                                                                                                        _User, _Center,
                                                                                                        _AgendaItems,
                                                                                                        _FileManager,
                                                                                                        _GpsManager,
                                                                                                        _MediaManager,
                                                                                                        _ImageCompressor,
                                                                                                        _InstanceVariableRepository,
                                                                                                        _ClientTimeZoneInfo,
                                                                                                        _EngineTimeZoneInfo).AutoCompileAsync(navigator, summaryStepStateInternal) as ISummaryStepStateInternal;
                    }
                    
                }

                // Committed whether or not auto-compile ran, once the step is stored and the state
                // is final.
                _ModelSession.CommitTransaction();

                return summaryStepStateInternal;
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// First-level state data is derived only from the frame's variable describers.
        /// </summary>
        private async Task<IStateData> GetStateData(IStepNavigatorFrame stepNavigatorFrame)
        {
            return await new StepStateDataBuilder(stepNavigatorFrame.VariableDescribers).Create();
        }
         
        /// <summary>
        /// Repeated state data is built per repetition; a null Index would fall back to default,
        /// that is 0.
        /// </summary>
        private async Task<IStateData> GetStateData(IStepNavigatorDetailsFrame stepNavigatorFrame)
        {
            return await new RepeatedStepStateDataBuilder(stepNavigatorFrame.VariableDescribers).Create(stepNavigatorFrame.Index ?? default);
        }

        /// <summary>
        /// Builds a fresh repeated step for the frame's index when forward. Otherwise it clones the
        /// step stored in the active transaction at that index, so the compute phases work on the
        /// clone, and CreateStateAsync writes it back with AddOrUpdate.
        /// </summary>
        private IStepBase GetStep(IStepNavigatorDetailsFrame stepNavigatorFrame, bool forward)
        {
            IRepeatedStep? repeatedStep = null;

            if (forward)
            {
                repeatedStep = new RepeatedStepBuilder(stepNavigatorFrame.StepDescriber!, stepNavigatorFrame.VariableDescribers!, _DeserializerFactory).Create(stepNavigatorFrame.Index!.Value);
            }
            else
            {
                repeatedStep = _ModelSession.GetActiveTransactionStep(stepNavigatorFrame.StepDescriber!, stepNavigatorFrame.Index!.Value).Clone() as IRepeatedStep;
            }

            // If the clone is not an IRepeatedStep, the result is null. The null check at the
            // start of SetStepDefaultValues then rejects it.
            return repeatedStep!;
        }

        /// <summary>
        /// When forward, builds a new first-level step asynchronously from the frame's describers.
        /// Otherwise it clones the step stored in the active transaction, as the repeated overload
        /// does.
        /// </summary>
        private async Task<IStepBase> GetStep(IStepNavigatorFrame stepNavigatorFrame, bool forward)
        {
            IStep? step = null;

            if (forward)
            {
                step = await new FirstLevelStepBuilder(stepNavigatorFrame.StepDescriber!, stepNavigatorFrame.VariableDescribers!, _DeserializerFactory).CreateAsync() as IStep;
            }
            else
            {
                step = _ModelSession.GetActiveTransactionStep(stepNavigatorFrame.StepDescriber!).Clone() as IStep; // Las revisiones y días si habría que ajustarlos llamando al CRE pero hay al menos dos problemas: no soporta dependencia cíclica en los Items y se puede usar un AgendaItem para sobreescribir las revisiones y días del step directamente. 
            }

            return step!;
        }
        
        /// <summary>
        /// Reuses a clone of the stored summary step whenever the active transaction contains it,
        /// and the agenda items are then ignored. Otherwise the builder creates the step with the
        /// agenda items applied. The clone is returned uncast, and CreateStateAsync casts it to
        /// ISummaryStep afterwards.
        /// </summary>
        private async Task<IStepBase> GetStep(IStepNavigatorSummaryFrame stepNavigatorFrame, IEnumerable<IAgendaItem> agendaItems)
        {
            if(_ModelSession.ActiveTransactionContainsStep(stepNavigatorFrame.StepDescriber!))
            {
                return _ModelSession.GetActiveTransactionStep(stepNavigatorFrame.StepDescriber!).Clone();
            }
            else
            {
                return (await new FirstLevelStepBuilder(stepNavigatorFrame.StepDescriber!, stepNavigatorFrame.VariableDescribers!, _DeserializerFactory)
                                                        .CreateAsync(agendaItems)) as ISummaryStep; // Las revisiones y días si habría que ajustarlos llamando al CRE pero hay al menos dos problemas: no soporta dependencia cíclica en los Items y se puede usar un AgendaItem para sobreescribir las revisiones y días del step directamente. 
            }
            
        }
        
        /// <summary>
        /// Fills the step's item values before any view model is built, using one strategy for the
        /// whole step. Both strategies receive the same configuration, factories, calculator and
        /// data container builder. The user-list phase gets neither the state data nor the agenda
        /// items.
        /// </summary>
        private async Task SetStepDefaultValues(ICommonStep step,
                                                IStateData stateData,
                                                IStepBaseDescriber[] previousSteps,
                                                IEnumerable<IVariableDescriber> previousVariableDescribers,
                                                IUserListValuesContainersCalculator userListValuesContainersCalculator,
                                                IEnumerable<IAgendaItem> agendaItems,
                                                IDataContainerBuilder dataContainerBuilder,
                                                IItemValueFactory itemValueFactory,
                                                IStateItemValueFactory stateItemValueFactory,
                                                bool forward)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();
            Condition.Requires(previousSteps, nameof(previousSteps)).IsNotNull();
            Condition.Requires(previousSteps, nameof(previousVariableDescribers)).IsNotNull();
            Condition.Requires(userListValuesContainersCalculator, nameof(userListValuesContainersCalculator)).IsNotNull();
            Condition.Requires(agendaItems, nameof(agendaItems)).IsNotNull();
            Condition.Requires(agendaItems, nameof(dataContainerBuilder)).IsNotNull();
            Condition.Requires(itemValueFactory, nameof(itemValueFactory)).IsNotNull();
            Condition.Requires(stateItemValueFactory, nameof(stateItemValueFactory)).IsNotNull();

            // Summary steps never reach this method. Any step that is neither IStep nor
            // IRepeatedStep fails with an ArgumentException instead of running the phases.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(step, nameof(step)).Evaluate(step is IStep || step is IRepeatedStep);

            IComputeItemsStrategy computeItemsStrategy;
            if (forward)
            {
                // The forward strategy is used for steps built new in this call.
                computeItemsStrategy = new ForwardComputeItemsStrategy(_Configuration, itemValueFactory, stateItemValueFactory, userListValuesContainersCalculator, dataContainerBuilder);
            }
            else
            {
                // The backward strategy is used for steps cloned from the active transaction.
                computeItemsStrategy = new BackwardComputeItemsStrategy(_Configuration, itemValueFactory, stateItemValueFactory, userListValuesContainersCalculator, dataContainerBuilder);
            } 

            // Each phase is awaited before the next starts, so a later phase runs on the same step
            // object after the earlier ones have finished with it.
            await computeItemsStrategy.ComputeNonDependentRecomputingPhase(step, stateData, agendaItems, previousSteps, previousVariableDescribers);
            await computeItemsStrategy.ComputeDependentRecomputingPhase(step, stateData, agendaItems, previousSteps, previousVariableDescribers);
            await computeItemsStrategy.ComputeUsersListsPhase(step, previousSteps, previousVariableDescribers);
            await computeItemsStrategy.ComputeNonRecomputingPhase(step, stateData, agendaItems, previousSteps, previousVariableDescribers);

            
        }
    
        /// <summary>
        /// Picks the view model by testing the item against each item interface in turn, so an item
        /// implementing several of them takes the first matching branch. In every branch, an item
        /// whose enabling state Value is false has its value reset to a new empty value of its type
        /// first. The agenda item passed in is used when it has the matching agenda type; otherwise
        /// a default one is built from the variable describer for the item's index. A null enabling
        /// state, or one with a null Value, throws.
        /// </summary>
        private async Task<IWorkflowViewModel> GetViewModel(IItem item,
                                                    IEnablingStateItem enablingStateItem,
                                                    bool fromExistent,
                                                    IAgendaItem? agendaItem,
                                                    IFormula formula,
                                                    IStepBaseDescriber[] previousSteps,
                                                    IEnumerable<IVariableDescriber> previousVariableDescribers,
                                                    ICommonStep currentStep,
                                                    IWorkflowSaveDataBuilder workflowSaveDataBuilder)
        {
            IWorkflowViewModel? viewModel = null;

            if (item is ISerialNumberItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    // A disabled serial number loses any value it held. The same reset runs in
                    // each branch below with that item type's own empty value.
                    await (item as ISerialNumberItem)!.SetValue(new SerialNumberItemValue());
                }

                // Serial number view models get their own data container builder over the model
                // active at this moment, plus the formula, previous describers and current step.
                var dataContainerBuilder = new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel());

                viewModel = new SerialNumberViewModel(enablingStateItem,
                                                    (item as ISerialNumberItem)!,
                                                    (agendaItem as ISerialNumberAgendaItem) ?? await (new SerialNumberAgendaItemBuilder((item.VariableDescriber as ISerialNumberVariableDescriber)!).CreateAsync(item.Index)) as ISerialNumberAgendaItem,
                                                    formula,
                                                    dataContainerBuilder,
                                                    previousSteps,
                                                    previousVariableDescribers,
                                                    currentStep);
            }
            else if (item is IStringTextItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IStringTextItem)!.SetValue(new StringTextItemValue());
                }

                viewModel = new StringTextViewModel(enablingStateItem,
                                                    (item as IStringTextItem)!,
                                                    (agendaItem as IStringTextAgendaItem) ?? await (new StringTextAgendaItemBuilder((item.VariableDescriber as IStringTextVariableDescriber)!).CreateAsync(item.Index)) as IStringTextAgendaItem);
            }
            else if (item is ICategoryListItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as ICategoryListItem)!.SetValue(new CategoryListItemValue());
                }
                // Category view models receive a filter container built from previous steps only,
                // plus the category repository and the user and center ids; list items below
                // follow the same pattern with the list repository.
                viewModel = new CategoryListViewModel(enablingStateItem, (item as ICategoryListItem)!,
                                                    (agendaItem as ICategoryListAgendaItem) ?? await (new CategoryListAgendaItemBuilder((item.VariableDescriber as CategoryListVariableDescriber)!, _CategoryRepository, _Center.IdCenter).CreateAsync(item.Index)) as ICategoryListAgendaItem,
                                                    _CategoryRepository, _User.IdUser, _Center.IdCenter,
                                                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers));

            }
            else if (item is ICheckItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as ICheckItem)!.SetValue(new CheckItemValue());
                }
                
                viewModel = new CheckViewModel(enablingStateItem, (item as ICheckItem)!,
                                                (agendaItem as ICheckAgendaItem) ?? await (new CheckAgendaItemBuilder((item.VariableDescriber as ICheckVariableDescriber)!).CreateAsync(item.Index)) as ICheckAgendaItem);
                
            }
            else if (item is ICustomerItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as ICustomerItem)!.SetValue(new CustomerItemValue());
                }

                // When the customer variable is a recomputing enabler, its category filter
                // container is built from previous steps only. Otherwise the container is built
                // with the current step as well.
                var dataContainerForCategoryFilter = (item.VariableDescriber as ICustomerVariableDescriber)!.IsRecomputingEnabler ?
                                                                                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers) :
                                                                                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilterInStep(previousSteps, previousVariableDescribers, currentStep);

                viewModel = new CustomerViewModel(enablingStateItem, (item as ICustomerItem)!,
                                                    (agendaItem as ICustomerAgendaItem) ?? await (new CustomerAgendaItemBuilder((item.VariableDescriber as ICustomerVariableDescriber)!, _CustomerRevisionRepository).CreateAsync(item.Index)) as ICustomerAgendaItem,
                                                    _CustomerRevisionRepository, dataContainerForCategoryFilter);
            }
            else if (item is IDoubleTextItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IDoubleTextItem)!.SetValue(new DoubleTextItemValue());
                }

                viewModel = new DoubleTextViewModel(enablingStateItem,
                                                    (item as IDoubleTextItem)!,
                                                    (agendaItem as IDoubleTextAgendaItem) ?? await (new DoubleTextAgendaItemBuilder((item.VariableDescriber as IDoubleTextVariableDescriber)!).CreateAsync(item.Index)) as IDoubleTextAgendaItem);
            }
            else if (item is IFixedListItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IFixedListItem)!.SetValue(new FixedListItemValue());
                }

                viewModel = new FixedListViewModel(enablingStateItem,
                                                    (item as IFixedListItem)!,
                                                    (agendaItem as IFixedListAgendaItem) ?? await (new FixedListAgendaItemBuilder((item.VariableDescriber as IFixedListVariableDescriber)!).CreateAsync(item.Index)) as IFixedListAgendaItem);
            }
            else if (item is IIntegerTextItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IIntegerTextItem)!.SetValue(new IntegerTextItemValue());
                }

                viewModel = new IntegerTextViewModel(enablingStateItem,
                                                    (item as IIntegerTextItem)!,
                                                    (agendaItem as IIntegerTextAgendaItem) ?? await (new IntegerTextAgendaItemBuilder((item.VariableDescriber as IIntegerTextVariableDescriber)!).CreateAsync(item.Index)) as IIntegerTextAgendaItem);
            }
            else if (item is ILabelItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as ILabelItem)!.SetValue(new LabelItemValue());
                }

                viewModel = new LabelViewModel(enablingStateItem,
                                                    (item as ILabelItem)!,
                                                    (agendaItem as ILabelAgendaItem) ?? await (new LabelAgendaItemBuilder((item.VariableDescriber as ILabelVariableDescriber)!).CreateAsync(item.Index)) as ILabelAgendaItem);
            }
            else if (item is IListItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IListItem)!.SetValue(new ListItemValue());
                }

                viewModel = new ListViewModel(enablingStateItem, 
                                                    (item as IListItem)!,
                                                    (agendaItem as IListAgendaItem) ?? await (new ListAgendaItemBuilder((item.VariableDescriber as IListVariableDescriber)!, _ListRepository, _Center.IdCenter).CreateAsync(item.Index)) as IListAgendaItem, 
                                                    _ListRepository, _User.IdUser, _Center.IdCenter,
                                                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers));
            }
            else if (item is IProductItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IProductItem)!.SetValue(new ProductItemValue());
                }

                // Same rule as for customers: recomputing enablers filter on previous steps alone,
                // other product variables include the current step.
                var dataContainerForCategoryFilter = (item.VariableDescriber as IProductVariableDescriber)!.IsRecomputingEnabler ?
                                                                                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilter(previousSteps, previousVariableDescribers) :
                                                                                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel()).CreateForCategoryFilterInStep(previousSteps, previousVariableDescribers, currentStep);

                viewModel = new ProductViewModel(enablingStateItem, 
                                                    (item as IProductItem)!,
                                                    (agendaItem as IProductAgendaItem) ?? await (new ProductAgendaItemBuilder((item.VariableDescriber as IProductVariableDescriber)!, _ProductRevisionRepository).CreateAsync(item.Index)) as IProductAgendaItem,
                                                    _ProductRevisionRepository, dataContainerForCategoryFilter);
            }
            else if (item is ISignatureItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as ISignatureItem)!.SetValue(new SignatureItemValue());
                }

                // Signature view models get the file manager, the session's UiInstance and the
                // instance variable repository. Photo view models get the same, plus the media
                // manager and the image compressor.
                viewModel = new SignatureViewModel(enablingStateItem,
                                                    (item as ISignatureItem)!,
                                                    (agendaItem as ISignatureAgendaItem) ?? await (new SignatureAgendaItemBuilder((item.VariableDescriber as ISignatureVariableDescriber)!).CreateAsync(item.Index)) as ISignatureAgendaItem,
                                                    _FileManager,
                                                    _ModelSession.UiInstance,
                                                    _InstanceVariableRepository);
            }
            else if (item is IGpsItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IGpsItem)!.SetValue(new GpsItemValue());
                }

                // Only the GPS view model receives fromExistent, which tells it whether the active
                // transaction already contained the step before this call.
                viewModel = new GpsViewModel(enablingStateItem,
                                                    (item as IGpsItem)!,
                                                    (agendaItem as IGpsAgendaItem) ?? await (new GpsAgendaItemBuilder((item.VariableDescriber as IGpsVariableDescriber)!).CreateAsync(item.Index)) as IGpsAgendaItem, 
                                                    _GpsManager,
                                                    fromExistent);
            }
            else if (item is IPhotoItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IPhotoItem)!.SetValue(new PhotoItemValue());
                }

                viewModel = new PhotoViewModel(enablingStateItem,
                                                    (item as IPhotoItem)!,
                                                    (agendaItem as IPhotoAgendaItem) ?? await (new PhotoAgendaItemBuilder((item.VariableDescriber as IPhotoVariableDescriber)!).CreateAsync(item.Index)) as IPhotoAgendaItem, 
                                                    _FileManager, 
                                                    _MediaManager, 
                                                    _ImageCompressor,
                                                    _ModelSession.UiInstance,
                                                    _InstanceVariableRepository);
            }
            else if (item is IDateTimeItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IDateTimeItem)!.SetValue(new DateTimeItemValue());
                }
                
                // Date-time view models get both the client and the engine time zone.
                viewModel = new DateTimeViewModel(enablingStateItem,
                                                    (item as IDateTimeItem)!,
                                                    (agendaItem as IDateTimeAgendaItem) ?? await (new DateTimeAgendaItemBuilder((item.VariableDescriber as IDateTimeVariableDescriber)!).CreateAsync(item.Index)) as IDateTimeAgendaItem,
                                                    _ClientTimeZoneInfo,
                                                    _EngineTimeZoneInfo);
            }
            else if (item is IUserListSearcherItem)
            {
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IUserListSearcherItem)!.SetValue(new UserListSearcherItemValue());
                }

                var dataContainerBuilder = new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel());

                // The user-list searcher view model receives the shared user-list delegate, a
                // fresh data container builder, the formula and both time zones, like the item
                // value factory.
                viewModel = new UserListSearcherViewModel(enablingStateItem,
                                                    (item as IUserListSearcherItem)!,
                                                    (agendaItem as IUserListSearcherAgendaItem) ?? await (new UserListSearcherAgendaItemBuilder((item.VariableDescriber as IUserListSearcherVariableDescriber)!).CreateAsync(item.Index)) as IUserListSearcherAgendaItem,
                                                    _UserListSearcherItemRepository,
                                                    _AdditionalUserListFunction, 
                                                    _Formula, 
                                                    dataContainerBuilder, 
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
                if (!enablingStateItem.Value!.Value)
                {
                    await(item as IPdfPreviewItem)!.SetValue(new PdfPreviewItemValue());
                }

                // PDF previews receive the per-call save data builder created in CreateStateAsync.
                viewModel = new PdfPreviewViewModel(enablingStateItem,
                                                    (item as IPdfPreviewItem)!,
                                                    (agendaItem as IPdfPreviewAgendaItem) ?? await (new PdfPreviewAgendaItemBuilder((item.VariableDescriber as IPdfPreviewVariableDescriber)!).CreateAsync(item.Index)) as IPdfPreviewAgendaItem, 
                                                    workflowSaveDataBuilder);
            }
            else
            {
                // An item matching none of the interfaces above raises a plain Exception.
                throw new Exception();
            }

            return viewModel;
        }
    
        /// <summary>
        /// Splits the summary's items in two: items that are not repeater formula items, and
        /// repeater formula items. The frame's describers are likewise reduced to those whose input
        /// type is not RepeaterFormula. Agenda items come from the summary's agenda steps. The step
        /// describer is cast with as, so a non-repeater describer arrives as null.
        /// </summary>
        private IRepeaterViewModel GetRepeaterViewModel(ISummaryStep summaryStep, IReadOnlyStepNavigator navigator, IDataContainerBuilder dataContainerBuilder)
        {
            return new RepeaterViewModel(summaryStep.GetItems()
                                                    .GetEnumerableItems()
                                                    .Where(i => !(i is IRepeaterFormulaItem)),

                                         summaryStep.GetItems()
                                                    .GetEnumerableItems().OfType<IRepeaterFormulaItem>(),

                                        navigator.CurrentStepFrame!.VariableDescribers.Where(v => v.InputType != InputTypes.RepeaterFormula), 
                                          summaryStep.AgendaSteps.GetItems()
                                                                    .GetEnumerableAgendaItems(), 
                                       
                                        _Center, 
                                        _User, 
                                        summaryStep.StepDescriber as IRepeaterStepDescriber,
                                        _Formula, 
                                        _ModelSession,
                                        navigator, 
                                        dataContainerBuilder);
        }

        /// <summary>
        /// Unlike the repeater view model, this one receives every item and every describer of the
        /// frame, repeater formula items included, and the describer again cast with as.
        /// </summary>
        private IRepeaterSummaryViewModel GetRepeaterSummaryViewModel(ISummaryStep summaryStep, IReadOnlyStepNavigator navigator, IDataContainerBuilder dataContainerBuilder)
        {
            return new RepeaterSummaryViewModel(summaryStep.StepDescriber as IRepeaterStepDescriber,
                                                        navigator.CurrentStepFrame!.VariableDescribers,
                                                        summaryStep.GetItems().GetEnumerableItems(),
                                                        _Formula, 
                                                        _Center, 
                                                        _User, 
                                                        _ModelSession, 
                                                        navigator,
                                                        dataContainerBuilder);
        }
    }
}
