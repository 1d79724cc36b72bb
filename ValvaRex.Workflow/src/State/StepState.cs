/*
 * Wraps one first-level workflow step: it holds the step's view models, checks them, and then
 * moves the navigator forward or back or produces save data. Going forward, Next calls
 * ValidateReturnStep, which validates the view models, builds a new step from their items, runs
 * format formulas, checks photo and signature limits and evaluates the exit check condition. It
 * then calls Continue, which commits the step to the model session, advances the navigator and
 * builds the next state. The model session is expected to keep an open transaction for the current
 * step, so most paths that commit or roll back start a new one. As an observer, the state
 * recomputes items when a view model changes and raises AutomaticNext when an automatic advance is
 * requested.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Save;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Observes two streams from the base class, view-model updates and automatic-next requests,
    /// and subscribes to both in the constructor.
    /// </summary>
    internal class StepState : CommonStepState, IStepState, IFirstLevelState, IStepStateBase, IAsyncObserver<IViewModelsUpdateContext>, IAsyncObserver<IAutomaticNextContext>
    {
        /// <summary>
        /// Backing field for the automatic-next handler; while it is null, no automatic advance is
        /// raised.
        /// </summary>
        private AsyncAutomaticNextEventHandler _AutomaticNext;
        public AsyncAutomaticNextEventHandler AutomaticNext
        {
            get
            {
                return this._AutomaticNext;
            }
            set
            {
                this._AutomaticNext = value;
            }
        }

        /// <summary>
        /// Set to true by the positive confirmation callbacks in Next; while true,
        /// ValidateReturnStep skips the exit check condition, so a confirmed step is not asked
        /// about again.
        /// </summary>
        private bool _StepConfirmed;

        /// <summary>
        /// The constructor is private, so callers go through this factory; it exists because each
        /// internal view model must be awaited through Initialize, one after another, before the
        /// state is handed out.
        /// </summary>
        public static async Task<IStepState> CreateAsync(WorkflowConfiguration configuration, ICommonStep step, IStateData stateData, IStepNavigator navigator, Contracts.DTO.IUser user, Contracts.DTO.ICenter center, IModelSession modelSession, IDeserializerFactory deserializerFactory, IFormula formula, IUserListValuesRepository userListValuesRepository, IUserListFieldsRepository userListFieldsRepository, IEntityRevisionRepository customerRevisionRepository, IProductRevisionRepository productRevisionRepository, ICategoryRepository categoryRepository, IListRepository listRepository, IUserListSearcherItemRepository userListSearcherItemRepository, IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory, IEnumerable<IWorkflowViewModel> viewModels, IEnumerable<IAgendaItem> agendaItems, IFileManager fileManager, ITDoxGps gpsManager, IMediaManager mediaManager, IImageCompressor imageCompressor, IInstanceVariableRepository instanceVariableRepository, TimeZoneInfo clientTimeZoneInfo, TimeZoneInfo engineTimeZoneInfo)
        {
            var returnStep = new StepState(configuration, step, stateData, navigator, user, center, modelSession, deserializerFactory, formula, userListValuesRepository, userListFieldsRepository, customerRevisionRepository, productRevisionRepository, categoryRepository, listRepository, userListSearcherItemRepository, itemValueFactory, stateItemValueFactory, viewModels, agendaItems, fileManager, gpsManager, mediaManager, imageCompressor, instanceVariableRepository, clientTimeZoneInfo, engineTimeZoneInfo);
            foreach (var viewModel in returnStep._ViewModels.OfType<IWorkflowViewModelInternal>())
            {
                await viewModel.Initialize();
            }
            return returnStep;
        }

        private StepState(WorkflowConfiguration configuration, ICommonStep step, IStateData stateData, IStepNavigator navigator, Contracts.DTO.IUser user, Contracts.DTO.ICenter center, IModelSession modelSession, IDeserializerFactory deserializerFactory, IFormula formula, IUserListValuesRepository userListValuesRepository, IUserListFieldsRepository userListFieldsRepository, IEntityRevisionRepository customerRevisionRepository, IProductRevisionRepository productRevisionRepository, ICategoryRepository categoryRepository, IListRepository listRepository, IUserListSearcherItemRepository userListSearcherItemRepository, IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory, IEnumerable<IWorkflowViewModel> viewModels, IEnumerable<IAgendaItem> agendaItems, IFileManager fileManager, ITDoxGps gpsManager, IMediaManager mediaManager, IImageCompressor imageCompressor, IInstanceVariableRepository instanceVariableRepository, TimeZoneInfo clientTimeZoneInfo, TimeZoneInfo engineTimeZoneInfo) : base(configuration, step, stateData, navigator, user, center, modelSession, deserializerFactory, formula, userListValuesRepository, userListFieldsRepository, customerRevisionRepository, productRevisionRepository, categoryRepository, listRepository, userListSearcherItemRepository, itemValueFactory, stateItemValueFactory, viewModels, agendaItems, fileManager, gpsManager, mediaManager, imageCompressor, instanceVariableRepository, clientTimeZoneInfo, engineTimeZoneInfo)
        {
            // The unsubscriber tokens are kept so that the observer callbacks can dispose their
            // own subscription.
            this._ViewModelsHandlerUnsubscriber = this._ViewModelsHandler.Subscribe(this);
            this._AutomaticNextHandlerUnsubscriber = this._AutomaticNextHandler.Subscribe(this);
        }

        public IEnumerable<IWorkflowViewModel> ViewModels => this._ViewModels;
        public bool IsLastStep => this._Navigator.IsLastStep(this._Step.StepDescriber);
        public bool IsFirstStep => this._Navigator.IsFirstStep(this._Step.StepDescriber);

        /// <summary>
        /// Requires that the navigator's current frame is a step frame for this step, otherwise
        /// InvalidOperationException; a stored recompute failure is then rethrown, so the user
        /// cannot advance past it.
        /// </summary>
        public override async Task<IStepStateBase> Next()
        {
            Condition
                .WithExceptionOnFailure<InvalidOperationException>()
                .Requires<IStepNavigator>(this._Navigator)
                .Evaluate(this._Navigator.CurrentStepFrame.IdStep == this.Id &&
                    this._Navigator.CurrentStepFrame is IStepNavigatorFrame);

            if (this._CurrentStepWorkflowException != null)
            {
                throw this._CurrentStepWorkflowException;
            }

            // Cleared so that a later view-model update does not raise the automatic next again
            // for a request that has already been acted on.
            this._AutomaticNextRequested = false;

            // Instead of advancing, the step throws an exception that carries the whole
            // validate-and-continue sequence as a delegate, so the caller decides when to resume.
            if (this._Step.StepDescriber.SaveAndResumeOnNextStep)
            {
                throw new WorkflowSaveAndExitRequestedException(async () =>
                {
                    // If the check condition fails without blocking, the confirmation exception
                    // carries these callbacks: the positive one marks the step confirmed and
                    // continues with the built step, and the negative one returns this same state.
                    var returnStep = await this.ValidateReturnStep(async step =>
                    {
                        this._StepConfirmed = true;
                        return await this.Continue(step);
                    }, step => Task.FromResult<IStepStateBase>(this));
                    return await this.Continue(returnStep);
                });
            }

            var returnStepFinal = await this.ValidateReturnStep(async step =>
            {
                this._StepConfirmed = true;
                return await this.Continue(step);
            }, step => Task.FromResult<IStepStateBase>(this));
            return await this.Continue(returnStepFinal);
        }

        /// <summary>
        /// Same precondition as Next. The step's uncommitted changes are discarded before moving
        /// back, and lastStep is captured first so that it can be restored if the move is refused.
        /// </summary>
        public override async Task<IStepStateBase> Previous()
        {
            Condition
                .WithExceptionOnFailure<InvalidOperationException>()
                .Requires<IStepNavigator>(this._Navigator)
                .Evaluate(this._Navigator.CurrentStepFrame.IdStep == this.Id &&
                    this._Navigator.CurrentStepFrame is IStepNavigatorFrame);

            var lastStep = this._ModelSession.GetActiveTransactionStep(this._Step.StepDescriber as IStepDescriber);
            this._ModelSession.RollbackTransaction();
            this._ModelSession.BeginTransaction();

            try
            {
                this._Navigator.Previous();
            }
            catch (WorkflowBackException)
            {
                // When the navigator refuses to go back, the captured step is put back into the
                // fresh transaction so that the user's data for this step is not lost, and the
                // exception is rethrown.
                if (!this._ModelSession.ActiveTransactionContainsStep(this._Step.StepDescriber as IStepDescriber))
                {
                    this._ModelSession.AddOrUpdate(lastStep);
                }
                throw;
            }

            // Builds the state for whatever frame the navigator now points to after moving back.
            return await new StateBuilder(this._Configuration, this._ModelSession, this._Formula, this._DeserializerFactory, this._UserListValuesRepository, this._UserListFieldsRepository, this._CustomerRevisionRepository, this._ProductRevisionRepository, this._CategoryRepository, this._ListRepository, this._UserListSearcherItemRepository, this._User, this._Center, this._AgendaItems, this._FileManager, this._GpsManager, this._MediaManager, this._ImageCompressor, this._InstanceVariableRepository, this._ClientTimeZoneInfo, this._EngineTimeZoneInfo).CreateStateAsync(this._Navigator);
        }

        /// <summary>
        /// A suspended save is allowed at any step; a final save (suspend false) is allowed only at
        /// the last step. For example, suspend false on a middle step makes Evaluate false and
        /// throws InvalidOperationException.
        /// </summary>
        public async Task<IWorkflowSaveData> SaveAsync(bool suspend)
        {
            Condition
                .WithExceptionOnFailure<InvalidOperationException>()
                .Requires<IStepNavigator>(this._Navigator)
                .Evaluate(this._Navigator.CurrentStepFrame.IdStep == this.Id &&
                    this._Navigator.CurrentStepFrame is IStepNavigatorFrame);

            Condition
                .WithExceptionOnFailure<InvalidOperationException>()
                .Requires(suspend, nameof(suspend))
                .Evaluate(suspend || this._Navigator.IsLastStep(this._Step.StepDescriber));

            // On a non-blocking check failure, the positive confirmation saves with the built step
            // and the negative one yields null save data.
            var returnStep = await this.ValidateReturnStep(async step => await this.SaveAsyncInternal(step, suspend), step => Task.FromResult<IWorkflowSaveData>(null));
            return await this.SaveAsyncInternal(returnStep, suspend);
        }

        Task IAsyncObserver<IViewModelsUpdateContext>.OnCompleted()
        {
            // Releases the view-model subscription once the update stream completes, so no further
            // updates reach this state.
            this._ViewModelsHandlerUnsubscriber.Dispose();
            return Task.FromResult<object>(null);
        }

        Task IAsyncObserver<IViewModelsUpdateContext>.OnError(Exception error)
        {
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Only a source whose describer is a recomputing enabler triggers work: a dependent
        /// describer recomputes the items, and any other enabler recomputes the dependent items.
        /// </summary>
        async Task IAsyncObserver<IViewModelsUpdateContext>.OnNext(IViewModelsUpdateContext value)
        {
            var sourceViewModel = value.SourceViewModel as IWorkflowViewModelInternal;
            if (sourceViewModel.VariableDescriber is IRecomputingEnablerVariableDescriber)
            {
                try
                {
                    if (sourceViewModel.VariableDescriber is IRecomputingEnablerDependentVariableDescriber)
                    {
                        await this.RecomputeItems(value);
                    }
                    else
                    {
                        await this.RecomputeDependentItems(value);
                    }

                    // A successful recompute clears any earlier failure; a missing user list is
                    // stored so that Next refuses to advance, and it is then rethrown to the
                    // caller.
                    this._CurrentStepWorkflowException = null;
                }
                catch (WorkflowUserListNotFoundException e)
                {
                    this._CurrentStepWorkflowException = e;
                    throw;
                }
            }

            // Fires the automatic next that was deferred because a recompute was expected, now
            // that the recompute has finished; the flag stays set until Next clears it.
            if (this._AutomaticNextRequested && this.AutomaticNext != null)
            {
                await this.AutomaticNext(this, new WorkflowStepAutomaticNextEventArgs(this));
            }
        }

        Task IAsyncObserver<IAutomaticNextContext>.OnCompleted()
        {
            return Task.FromResult<object>(null);
        }

        Task IAsyncObserver<IAutomaticNextContext>.OnError(Exception error)
        {
            // This subscription is released when the stream reports an error; OnCompleted leaves
            // it in place.
            this._AutomaticNextHandlerUnsubscriber.Dispose();
            return Task.FromResult<object>(null);
        }

        Task IAsyncObserver<IAutomaticNextContext>.OnNext(IAutomaticNextContext value)
        {
            // The flag lets the view-model OnNext raise the automatic next once the pending
            // recompute has run.
            this._AutomaticNextRequested = true;
            // If no recompute follows, the automatic next fires at once. The handler's task is
            // returned to the caller.
            if (!value.GeneratesRecomputing && this.AutomaticNext != null)
            {
                return this.AutomaticNext(this, new WorkflowStepAutomaticNextEventArgs(this));
            }

            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Runs format formulas and user-list updates, stores the step, commits, opens a fresh
        /// transaction and only then advances the navigator, so the finished step is persisted even
        /// when WorkflowFinishedException propagates.
        /// </summary>
        private async Task<IStepStateBase> Continue(IStep newStep)
        {
            await this.ExecuteStepFormatFormula(newStep);
            await this.ManageUsersListsAsync(newStep);

            this._ModelSession.AddOrUpdate(newStep);
            this._ModelSession.CommitTransaction();
            this._ModelSession.BeginTransaction();

            try
            {
                this._Navigator.Next();
            }
            catch (WorkflowFinishedException e)
            {
                throw e;
            }

            try
            {
                // Each internal view model runs its next command in order before the next state is
                // built from the navigator's new frame.
                foreach (var viewModel in this._ViewModels.OfType<IWorkflowViewModelInternal>())
                {
                    await viewModel.NextCommandAsync();
                }

                return await new StateBuilder(this._Configuration, this._ModelSession, this._Formula, this._DeserializerFactory, this._UserListValuesRepository, this._UserListFieldsRepository, this._CustomerRevisionRepository, this._ProductRevisionRepository, this._CategoryRepository, this._ListRepository, this._UserListSearcherItemRepository, this._User, this._Center, this._AgendaItems, this._FileManager, this._GpsManager, this._MediaManager, this._ImageCompressor, this._InstanceVariableRepository, this._ClientTimeZoneInfo, this._EngineTimeZoneInfo).CreateStateAsync(this._Navigator);
            }
            catch (Exception e)
            {
                // Any failure after advancing moves the navigator back so that it points at this
                // step again; the commit made above is not undone.
                this._Navigator.Previous();
                throw e;
            }
        }

        /// <summary>
        /// Same as Continue but without format formulas or a navigator move; the finally block
        /// begins a new transaction whether the save succeeds or fails, so the session is left with
        /// an open transaction.
        /// </summary>
        private async Task<IWorkflowSaveData> SaveAsyncInternal(IStep newStep, bool suspend)
        {
            await this.ManageUsersListsAsync(newStep);

            this._ModelSession.AddOrUpdate(newStep);
            this._ModelSession.CommitTransaction();

            try
            {
                foreach (var viewModel in this._ViewModels.OfType<IWorkflowViewModelInternal>())
                {
                    await viewModel.NextCommandAsync();
                }

                // The save data is built from the session's base model after the commit, so it
                // includes this step.
                var saveData = await new WorkflowSaveDataBuilder(this._ModelSession.GetBaseModel(), this._User, this._Center, this._Navigator, this._CustomerRevisionRepository, this._UserListValuesRepository, this._FileManager).CreateAsync(suspend);

                return saveData;
            }
            finally
            {
                this._ModelSession.BeginTransaction();
            }
        }

        /// <summary>
        /// Generic in T so that one routine serves both Next, which yields a next state, and
        /// saving, which yields save data; T is the result type of the confirmation callbacks.
        /// </summary>
        private async Task<IStep> ValidateReturnStep<T>(Func<IStep, T> positiveConfirmation, Func<IStep, T> negativeConfirmation)
        {
            var currentStepFrame = this._Navigator.CurrentStepFrame as IStepNavigatorFrame;

            // Disabled view models are skipped. The query is deferred, so Validate runs again when
            // the failing results are collected for the exception.
            var validationResults = this._ViewModels.OfType<IWorkflowViewModelInternal>().Where(v => v.IsEnabled).Select(v => v.Validate());

            if (validationResults.Any(v => !v.IsValid))
            {
                throw new WorkflowValidationException(validationResults.Where(v => !v.IsValid).Select(v => new WorkflowValidationItemException(v as IViewModelNotValidValidationInfo)));
            }

            var items = this._ViewModels.OfType<IWorkflowViewModelInternal>().Select(v => v.GetCurrentItem());
            // The new step is built from the current frame's describers and the current item of
            // every internal view model, and it takes over the existing step's user-list
            // containers.
            var newStep = await new FirstLevelStepBuilder(currentStepFrame.StepDescriber, currentStepFrame.VariableDescribers, this._DeserializerFactory).CreateAsync(items) as IStep;
            newStep.UserListValuesContainers = this._Step.UserListValuesContainers;

            await this.ExecuteStepFormatFormula(newStep);

            // Both counts come from the active transaction model; a count above the session limit
            // throws, carrying the limit and the actual count.
            var numberOfPhotos = this._ModelSession.GetActiveTransactionNumberOfPhotos();
            if (numberOfPhotos > ModelSession.MaxNumOfPhoto)
            {
                throw new WorkflowExceededNumberOfPhotosException(ModelSession.MaxNumOfPhoto, numberOfPhotos);
            }

            var numberOfSignatures = this._ModelSession.GetActiveTransactionNumberOfSignatures();
            if (numberOfSignatures > ModelSession.MaxNumOfSign)
            {
                throw new WorkflowExceededNumberOfSignaturesException(ModelSession.MaxNumOfSign, numberOfSignatures);
            }

            // Before confirmation, the exit check condition is evaluated against a container built
            // from the active model, the previous steps and the new step; any exception raised
            // during evaluation becomes a malformed-condition exception naming the step.
            if (!this._StepConfirmed)
            {
                var stepDataContainer = new DataContainerBuilder(this._User, this._Center, this._ModelSession.GetActiveTransactionModel())
                    .CreateForExitStepCheckConditionFormula(this._Navigator.GetPreviousSteps(this._Step.StepDescriber.IdStep), this._Navigator.GetPreviousStepsVariableDescribers(this._Step.StepDescriber.IdStep), newStep);
                var checkConditionResult = true;

                try
                {
                    checkConditionResult = this._Formula.ExecuteStepExitEventExpression(this._Step.StepDescriber.CheckCondition, stepDataContainer).Value;
                }
                catch (Exception)
                {
                    throw new WorkflowStepConditionMalformedException(this._Step.StepDescriber.CheckCondition, ValvaRex.Enums.Model.ModelStep.StepConditionFormulaTypes.StepCheck, this._Step.Id, this._Step.StepDescriber.Title);
                }

                // A false result either blocks outright or asks for confirmation; both use the
                // step's check message, or an empty string when it has none, and the confirmation
                // closures are bound to the built step.
                if (!checkConditionResult)
                {
                    if (this._Step.StepDescriber.CheckConditionBlocking)
                    {
                        throw new WorkflowBlockingConditionNotFulfilledException((this._Step.StepDescriber as IStepDescriber).CheckMessage ?? string.Empty);
                    }

                    throw new WorkflowConfirmationNeededException<T>((this._Step.StepDescriber as IStepDescriber).CheckMessage ?? string.Empty, () => positiveConfirmation(newStep), () => negativeConfirmation(newStep));
                }
            }

            return newStep;
        }

        /// <summary>
        /// A clone of the new step is added in a temporary transaction so that the data container
        /// sees the step inside the model; that transaction is rolled back before the formulas run
        /// on the step's items.
        /// </summary>
        private async Task ExecuteStepFormatFormula(IStep newStep)
        {
            this._ModelSession.BeginTransaction();
            this._ModelSession.AddOrUpdate(newStep.Clone() as IStep);

            var dataContainer = new DataContainerBuilder(this._User, this._Center, this._ModelSession.GetActiveTransactionModel())
             .CreateForFormatFormula(this._Navigator.GetPreviousSteps(newStep.Id), this._Navigator.GetPreviousStepsVariableDescribers(newStep.Id), newStep);

            this._ModelSession.RollbackTransaction();

            await base.ExecuteFormatFormula(newStep.GetItems(), dataContainer);
        }

        /// <summary>
        /// Replaces each user-list container with its updated version, one at a time and in order;
        /// the step receives a new collection, which is empty when the step had no containers.
        /// </summary>
        private async Task ManageUsersListsAsync(IStep newStep)
        {
            var userListSaveManager = new UserListSaveManager(newStep, this._ModelSession, this._Navigator, this._User, this._Center, this._UserListFieldsRepository);
            var updatedContainers = new List<IUserListValuesContainer>();
            foreach (var container in newStep.UserListValuesContainers.GetUserListValuesContainers())
            {
                updatedContainers.Add(await userListSaveManager.GetUpdatedUserListValuesContainer(container));
            }
            newStep.UserListValuesContainers = new UserListValuesContainers(updatedContainers);
        }

        /// <summary>
        /// Rolls back the current step's uncommitted changes and builds abort data from the base
        /// model; unlike the other paths, it does not begin a new transaction.
        /// </summary>
        public async Task<IWorkflowSaveData> AbortAsync()
        {
            return await this.AbortAsyncInternal();
        }

        private async Task<IWorkflowSaveData> AbortAsyncInternal()
        {
            this._ModelSession.RollbackTransaction();
            return await new WorkflowSaveDataBuilder(this._ModelSession.GetBaseModel(), this._User, this._Center, this._Navigator, this._CustomerRevisionRepository, this._UserListValuesRepository, this._FileManager).AbortAsync();
        }
    }
}
