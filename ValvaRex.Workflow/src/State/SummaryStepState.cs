/*
 * Drives a repeater summary through the navigator and the model session's transactions. Each
 * public move first checks that the navigator's current frame is this summary. Leaving by Next or
 * saving commits the session, and Next and SaveAsync then begin a fresh transaction; Previous
 * rolls back and begins one, while AbortAsync only rolls back. Detail moves open a transaction
 * before the navigator moves, and undo both if the detail state cannot be built. The exit
 * condition runs through IFormula on a data container built from the active transaction, and the
 * _StepConfirmed flag lets a confirmed exit pass later checks.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Save;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// State of the summary step of a repeater. Add, Edit and QuickSerialNumber open a transaction
    /// and move the navigator to a detail, whose state commits it on Next or drops it on Previous.
    /// Remove, Next, Previous, SaveAsync and AbortAsync work on the summary itself, as StepState
    /// does for a normal step; the summary exit condition is checked before leaving or saving.
    /// </summary>
    internal class SummaryStepState : ISummaryStepStateInternal
    {
        /// <summary>
        /// Most of these collaborators are only handed on to the StateBuilder and
        /// RepeatedStateBuilder created at the end of this class; only a few are read here
        /// directly.
        /// </summary>
        protected readonly WorkflowConfiguration _Configuration;
        protected readonly ISummaryStep _Step;
        protected readonly IStepNavigator _Navigator;
        protected readonly IUser _User;
        protected readonly ICenter _Center;
        protected readonly IModelSession _ModelSession;
        protected readonly IDeserializerFactory _DeserializerFactory;
        protected readonly IFormula _Formula;
        protected readonly IUserListValuesRepository _UserListValuesRepository;
        protected readonly IUserListFieldsRepository _UserListFieldsRepository;
        protected readonly IEntityRevisionRepository _CustomerRevisionRepository;
        protected readonly IProductRevisionRepository _ProductRevisionRepository;
        protected readonly ICategoryRepository _CategoryRepository;
        protected readonly IListRepository _ListRepository;
        protected readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;
        protected readonly IEnumerable<IAgendaItem> _AgendaItems;
        protected readonly IFileManager _FileManager;
        protected readonly ITDoxGps _GpsManager;
        protected readonly IMediaManager _MediaManager;
        protected readonly IImageCompressor _ImageCompressor;
        protected readonly IInstanceVariableRepository _InstanceVariableRepository;
        protected readonly TimeZoneInfo _ClientTimeZoneInfo;
        protected readonly TimeZoneInfo _EngineTimeZoneInfo;

        private readonly IRepeaterViewModel _RepeaterViewModel;
        private readonly IRepeaterSummaryViewModel _SummaryViewModel;

        /// <summary>
        /// Set only inside the positive confirmation callbacks of Next, and never cleared in this
        /// instance.
        /// </summary>
        private bool _StepConfirmed;

        public SummaryStepState(
            WorkflowConfiguration configuration,
            ISummaryStep step,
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
            IEnumerable<IAgendaItem> agendaItems,
            IRepeaterViewModel repeaterViewModel,
            IRepeaterSummaryViewModel summaryViewModel,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            IInstanceVariableRepository instanceVariableRepository,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // Five repositories are not checked and are stored as given: user list fields,
            // customer revision, product revision, category and list.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(step, nameof(step)).IsNotNull();
            Condition.Requires(navigator, nameof(navigator)).IsNotNull();
            Condition.Requires(user, nameof(user)).IsNotNull();
            Condition.Requires(center, nameof(center)).IsNotNull();
            Condition.Requires(modelSession, nameof(modelSession)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(agendaItems, nameof(agendaItems)).IsNotNull();
            Condition.Requires(repeaterViewModel, nameof(repeaterViewModel)).IsNotNull();
            Condition.Requires(summaryViewModel, nameof(summaryViewModel)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            _Configuration = configuration;
            _Step = step;
            _Navigator = navigator;
            _User = user;
            _Center = center;
            _ModelSession = modelSession;
            _DeserializerFactory = deserializerFactory;
            _Formula = formula;
            _UserListValuesRepository = userListValuesRepository;
            _UserListFieldsRepository = userListFieldsRepository;
            _CustomerRevisionRepository = customerRevisionRepository;
            _ProductRevisionRepository = productRevisionRepository;
            _CategoryRepository = categoryRepository;
            _ListRepository = listRepository;
            _UserListSearcherItemRepository = userListSearcherItemRepository;
            _AgendaItems = agendaItems;
            _RepeaterViewModel = repeaterViewModel;
            _SummaryViewModel = summaryViewModel;
            _FileManager = fileManager;
            _GpsManager = gpsManager;
            _MediaManager = mediaManager;
            _ImageCompressor = imageCompressor;
            _InstanceVariableRepository = instanceVariableRepository;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;
        }

        public long Id => _Step.Id;

        public string Message => _Step.StepDescriber.Message;

        public IRepeaterViewModel RepeaterViewModel => _RepeaterViewModel;

        public IRepeaterSummaryViewModel SummaryViewModel => _SummaryViewModel;

        public int? IndexHighlighted { get; set; }

        /// <summary>
        /// Both position checks are delegated to the navigator and keyed by this step's describer,
        /// not by the current frame.
        /// </summary>
        public bool IsLastStep => _Navigator.IsLastStep(_Step.StepDescriber);

        public bool IsFirstStep => _Navigator.IsFirstStep(_Step.StepDescriber);

        /// <summary>
        /// A row can be made from a scanned serial number only when the repeated step has a serial
        /// number field; the first one by Order takes the scan, as in the repeater columns.
        /// </summary>
        public bool IsQuickSerialNumberAllowed => GetQuickSerialNumberVariable() != null;

        /// <summary>
        /// The as-cast yields null when the describer is not a repeater describer; Remove and
        /// Previous pass this value to the session.
        /// </summary>
        private IRepeaterStepDescriber StepDescriber => _Step.StepDescriber as IRepeaterStepDescriber;

        public ISummaryStep GetStep()
        {
            return _Step;
        }

        /// <summary>
        /// These counters come from the session's active transaction, not from a committed model.
        /// </summary>
        public int GetNumberOfPhotos()
        {
            return _ModelSession.GetActiveTransactionNumberOfPhotos();
        }

        public int GetNumberOfSignatures()
        {
            return _ModelSession.GetActiveTransactionNumberOfSignatures();
        }

        public int GetNumberOfGPS()
        {
            return _ModelSession.GetActiveTransactionNumberOfGPS();
        }

        public int GetNumberOfUserListSearchers()
        {
            return _ModelSession.GetActiveTransactionNumberOfUserListSearchers();
        }

        public async Task<IStepStateBase> Add()
        {
            // The frame check runs before any transaction is opened, so a call on the wrong frame
            // leaves the session untouched.
            RequiresCurrentSummaryFrame();

            // The transaction opened here belongs to the new detail; if building its state throws,
            // CreateDetailStateAsync moves the navigator back and rolls this transaction back.
            _ModelSession.BeginTransaction();
            _Navigator.AddDetail();
            return await CreateDetailStateAsync(() => CreateStateBuilder().CreateStateAsync(_Navigator));
        }

        public async Task<IStepStateBase> Edit(int index)
        {
            RequiresCurrentSummaryFrame();

            _ModelSession.BeginTransaction();
            try
            {
                _Navigator.EditDetail(index);
            }
            catch (Exception)
            {
                // EditDetail failed, for example on an index with no row, so only the transaction
                // just opened is dropped and the navigator is not moved.
                _ModelSession.RollbackTransaction();
                throw;
            }
            return await CreateDetailStateAsync(() => CreateStateBuilder().CreateStateAsync(_Navigator));
        }

        /// <summary>
        /// Drops the row from the navigator and from the active transaction, then gives the summary
        /// built again without it.
        /// </summary>
        public async Task<IStepStateBase> Remove(int index)
        {
            RequiresCurrentSummaryFrame();

            (_Navigator.CurrentStepFrame as IStepNavigatorSummaryFrame).Remove(index);
            // The navigator frame is updated first; the session then drops the same index using
            // the frame's variable describers. No new transaction is opened, so the removal stays
            // in the active one.
            _ModelSession.Remove(StepDescriber, index, _Navigator.CurrentStepFrame.VariableDescribers);

            return await CreateStateBuilder().CreateStateAsync(_Navigator);
        }

        /// <summary>
        /// Adds a row with the scanned serial number and confirms it at once. When the row cannot be
        /// confirmed, its state is given with the reason, so the user can complete it.
        /// </summary>
        public async Task<IStepStateBase> QuickSerialNumber(string serialNumberScanner)
        {
            RequiresCurrentSummaryFrame();
            // With no serial number variable in the frame, this throws InvalidOperationException
            // before any transaction is opened.
            Condition.WithExceptionOnFailure<InvalidOperationException>()
                .Requires(IsQuickSerialNumberAllowed, nameof(IsQuickSerialNumberAllowed))
                .IsTrue();

            // The scan is bundled with its target variable so the repeated state builder can put
            // the value into that field.
            var quickSerialNumber = new QuickSerialNumberScanned(serialNumberScanner, GetQuickSerialNumberVariable());

            _ModelSession.BeginTransaction();
            _Navigator.AddDetail();
            var repeatedState = await CreateDetailStateAsync(() => CreateRepeatedStateBuilder().CreateState(_Navigator, quickSerialNumber)) as IRepeatedStepState;

            try
            {
                // Next on the new row tries to confirm it at once; when it throws a
                // WorkflowException, the state is rebuilt wherever the navigator now stands, with
                // the scan and the exception as the reason.
                return await repeatedState.Next();
            }
            catch (WorkflowException ex)
            {
                return await CreateRepeatedStateBuilder().CreateState(_Navigator, quickSerialNumber, ex);
            }
        }

        public async Task<IStepStateBase> AddAutoCompile(AutoCompileUserListValue autoCompileUserListValue)
        {
            // The argument is null-checked before the frame guard, so a null value fails even when
            // the navigator is elsewhere.
            Condition.Requires(autoCompileUserListValue, nameof(autoCompileUserListValue)).IsNotNull();
            RequiresCurrentSummaryFrame();

            _ModelSession.BeginTransaction();
            _Navigator.AddDetail();
            return await CreateDetailStateAsync(() => CreateRepeatedStateBuilder().CreateState(_Navigator, autoCompileUserListValue));
        }

        public async Task<IStepStateBase> Next()
        {
            RequiresCurrentSummaryFrame();

            // Nothing moves yet: the exception carries the exit check and the move as a callback
            // that runs only when its catcher invokes it.
            if (_Step.StepDescriber.SaveAndResumeOnNextStep)
            {
                throw new WorkflowSaveAndExitRequestedException(async () =>
                {
                    await ValidateExitCondition(async () =>
                    {
                        _StepConfirmed = true;
                        return await Continue();
                    }, () => Task.FromResult<IStepStateBase>(this));
                    return await Continue();
                });
            }

            // There are three outcomes: return, a blocking exception, or a confirmation exception.
            // Only a normal return reaches the Continue below. For example, when a non-blocking
            // condition is false, answering yes sets _StepConfirmed and continues, and answering
            // no returns this same state.
            await ValidateExitCondition(async () =>
            {
                _StepConfirmed = true;
                return await Continue();
            }, () => Task.FromResult<IStepStateBase>(this));
            return await Continue();
        }

        public async Task<IStepStateBase> Previous()
        {
            RequiresCurrentSummaryFrame();

            // As in StepState: the summary held by the transaction is put back if going back is
            // refused.
            var lastStep = _ModelSession.GetActiveTransactionStep(StepDescriber);
            // Any summary change since the last commit is discarded, and a fresh transaction is
            // opened before the navigator moves.
            _ModelSession.RollbackTransaction();
            _ModelSession.BeginTransaction();

            try
            {
                _Navigator.Previous();
            }
            catch (WorkflowBackException)
            {
                // The captured step is restored only when the new transaction does not already
                // hold this step, so a present entry is not written over.
                if (!_ModelSession.ActiveTransactionContainsStep(StepDescriber))
                {
                    _ModelSession.AddOrUpdate(lastStep);
                }
                throw;
            }

            return await CreateStateBuilder().CreateStateAsync(_Navigator);
        }

        public async Task<IWorkflowSaveData> SaveAsync(bool suspend)
        {
            RequiresCurrentSummaryFrame();
            // The expression evaluated is suspend || IsLastStep. For example, suspend false on a
            // summary that is not last throws InvalidOperationException, while suspend true is
            // allowed from any summary.
            Condition.WithExceptionOnFailure<InvalidOperationException>()
                .Requires(suspend, nameof(suspend))
                .Evaluate(suspend || _Navigator.IsLastStep(_Step.StepDescriber));

            // Declining the confirmation yields null save data, so nothing is saved.
            await ValidateExitCondition(async () => await SaveAsyncInternal(suspend), () => Task.FromResult<IWorkflowSaveData>(null));
            return await SaveAsyncInternal(suspend);
        }

        public async Task<IWorkflowSaveData> AbortAsync()
        {
            // There is no frame check here, and no transaction is begun after the rollback.
            _ModelSession.RollbackTransaction();
            return await new WorkflowSaveDataBuilder(_ModelSession.GetBaseModel(), _User, _Center, _Navigator, _CustomerRevisionRepository, _UserListValuesRepository, _FileManager).AbortAsync();
        }

        private async Task<IStepStateBase> Continue()
        {
            // The summary is written into the transaction and committed before the navigator
            // advances, so the next step sees it in the base model.
            _ModelSession.AddOrUpdate(_Step);
            _ModelSession.CommitTransaction();
            // The next step gets an open transaction. If building its state fails, the commit
            // above stays in effect and only the navigator is moved back.
            _ModelSession.BeginTransaction();

            _Navigator.Next();

            try
            {
                return await CreateStateBuilder().CreateStateAsync(_Navigator);
            }
            catch (Exception)
            {
                // The navigator goes back to this summary, so it stays consistent with this state.
                _Navigator.Previous();
                throw;
            }
        }

        private async Task<IWorkflowSaveData> SaveAsyncInternal(bool suspend)
        {
            _ModelSession.AddOrUpdate(_Step);
            // The commit comes before the save data is built, so WorkflowSaveDataBuilder reads a
            // base model that includes this summary.
            _ModelSession.CommitTransaction();

            try
            {
                return await new WorkflowSaveDataBuilder(_ModelSession.GetBaseModel(), _User, _Center, _Navigator, _CustomerRevisionRepository, _UserListValuesRepository, _FileManager).CreateAsync(suspend);
            }
            finally
            {
                // This runs in finally, so a transaction is open again even when building the save
                // data throws.
                _ModelSession.BeginTransaction();
            }
        }

        /// <summary>
        /// Evaluates the summary exit condition on the repeater formula values. A false result
        /// blocks, or asks for a confirmation that carries both continuations; once confirmed the
        /// condition is not asked again.
        /// </summary>
        private Task ValidateExitCondition<T>(Func<T> positiveConfirmation, Func<T> negativeConfirmation)
        {
            // A step with no CheckCondition, or one already confirmed, passes without building a
            // data container.
            if (_StepConfirmed || _Step.StepDescriber.CheckCondition == null)
            {
                return Task.CompletedTask;
            }

            // The container combines the active transaction model with the steps before this one
            // and their variable describers, so unsaved rows count in the check.
            var dataContainer = new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel())
                .CreateForExitSummaryCheckConditionFormula(_Navigator.GetPreviousSteps(_Step.Id), _Navigator.GetPreviousStepsVariableDescribers(_Step.Id), _Step);

            bool checkConditionResult;
            try
            {
                // Formula requires a custom table-expression definition here; any failure,
                // including those requirement checks, surfaces as the malformed-condition
                // exception below.
                checkConditionResult = _Formula.ExecuteSummaryStepExitEventExpression(_Step.StepDescriber.CheckCondition, dataContainer).Value;
            }
            catch (Exception)
            {
                throw new WorkflowStepConditionMalformedException(_Step.StepDescriber.CheckCondition, ValvaRex.Enums.Model.ModelStep.StepConditionFormulaTypes.StepCheck, _Step.Id, _Step.StepDescriber.Title);
            }

            if (!checkConditionResult)
            {
                if (_Step.StepDescriber.CheckConditionBlocking)
                {
                    // A null CheckMessage is sent as an empty string, both here and in the
                    // confirmation.
                    throw new WorkflowBlockingConditionNotFulfilledException(_Step.StepDescriber.CheckMessage ?? string.Empty);
                }
                // Both continuations are handed to the caller unrun; positiveConfirmation is typed
                // T so the same check serves Next, which returns a step state, and SaveAsync,
                // which returns save data.
                throw new WorkflowConfirmationNeededException<T>(_Step.StepDescriber.CheckMessage ?? string.Empty, positiveConfirmation, negativeConfirmation);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the state of the detail the navigator has just opened. If that fails, the
        /// navigator goes back to the summary and the transaction opened for the detail is dropped.
        /// </summary>
        private async Task<IStepStateBase> CreateDetailStateAsync(Func<Task<IStepStateBase>> createState)
        {
            try
            {
                return await createState();
            }
            catch (Exception)
            {
                // The navigator is moved back before the rollback, so both return to where they
                // stood before the detail was opened.
                _Navigator.Previous();
                _ModelSession.RollbackTransaction();
                throw;
            }
        }

        private ISerialNumberVariableDescriber GetQuickSerialNumberVariable()
        {
            // Only describers of this step are kept, then the lowest Order wins. For example, with
            // serial fields of Order 5 and 2 the one with 2 is used; with none, null makes
            // IsQuickSerialNumberAllowed false.
            return _Navigator.CurrentStepFrame.VariableDescribers
                .OfType<ISerialNumberVariableDescriber>()
                .Where(v => v.IdStep == _Step.Id)
                .OrderBy(v => v.Order)
                .FirstOrDefault();
        }

        private void RequiresCurrentSummaryFrame()
        {
            // Both checks must hold: a detail frame of the same step has a matching IdStep but is
            // not a summary frame, so it throws InvalidOperationException.
            Condition
                .WithExceptionOnFailure<InvalidOperationException>()
                .Requires<IStepNavigator>(_Navigator)
                .Evaluate(_Navigator.CurrentStepFrame.IdStep == Id &&
                    _Navigator.CurrentStepFrame is IStepNavigatorSummaryFrame);
        }

        private StateBuilder CreateStateBuilder()
        {
            // A new builder is made on each call with the full collaborator set; this one builds
            // the state for wherever the navigator currently stands.
            return new StateBuilder(_Configuration, _ModelSession, _Formula, _DeserializerFactory, _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, _User, _Center, _AgendaItems, _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
        }

        private RepeatedStateBuilder CreateRepeatedStateBuilder()
        {
            // The repeated builder is used when the new detail is seeded with a scan, an
            // auto-compile value or an exception to show.
            return new RepeatedStateBuilder(_Configuration, _ModelSession, _Formula, _DeserializerFactory, _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, _User, _Center, _AgendaItems, _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo);
        }
    }
}
