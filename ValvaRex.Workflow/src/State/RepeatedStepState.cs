/*
 * Runs one repetition of a repeater step. It checks the enabled view models, builds a new repeated
 * step from their current items and tests that step inside short-lived model-session transactions
 * before saving it and moving the navigator on. Next does validation, any format formulas, a
 * serial-number uniqueness check and the repeater's exit check condition, then hands off to
 * Continue. Continue saves the user-list containers, commits, advances the navigator and builds
 * the next state. The class also observes view-model updates and automatic-next notifications. An
 * error caught during recomputation is stored so the next call to Next rethrows it, and a pending
 * automatic-next request fires the AutomaticNext handler once recomputing has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Subscribes itself to the base class's view-model and automatic-next handlers in its
    /// constructor, so each instance receives OnNext callbacks from both until the matching
    /// OnCompleted disposes the subscription.
    /// </summary>
    internal class RepeatedStepState : CommonStepState, IRepeatedStepState, IAsyncObserver<IViewModelsUpdateContext>, IAsyncObserver<IAutomaticNextContext>
    {
        private AsyncRepeatedAutomaticNextEventHandler _AutomaticNext;
        /// <summary>
        /// Handler raised by both OnNext implementations, and only when it is not null; with no
        /// handler set, automatic-next requests just leave the flag set.
        /// </summary>
        public AsyncRepeatedAutomaticNextEventHandler AutomaticNext
        {
            get => _AutomaticNext;
            set => _AutomaticNext = value;
        }

        /// <summary>
        /// Builds the state, then awaits Initialize on each internal view model one after another.
        /// A constructor cannot await, so callers should use this method to receive a state whose
        /// view models are already initialized.
        /// </summary>
        public static async Task<IRepeatedStepState> CreateAsync(
            WorkflowConfiguration configuration,
            ICommonStep step, IStateData stateData,
            IStepNavigator navigator, IUser user, ICenter center, IModelSession modelSession, IDeserializerFactory deserializerFactory, IFormula formula,
            IUserListValuesRepository userListValuesRepository, IUserListFieldsRepository userListFieldsRepository, IEntityRevisionRepository customerRevisionRepository,
            IProductRevisionRepository productRevisionRepository, ICategoryRepository categoryRepository,
            IListRepository listRepository, IUserListSearcherItemRepository userListSearcherItemRepository,
            IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory,
            IEnumerable<IWorkflowViewModel> viewModels, IEnumerable<IAgendaItem> agendaItems,
            IFileManager fileManager, ITDoxGps gpsManager, IMediaManager mediaManager, IImageCompressor imageCompressor, IInstanceVariableRepository instanceVariableRepository,
            TimeZoneInfo clientTimeZoneInfo, TimeZoneInfo engineTimeZoneInfo
        )
        {
            var returnStep = new RepeatedStepState(
                configuration,
                step, stateData,
                navigator, user, center,
                modelSession, deserializerFactory, formula,
                userListValuesRepository, userListFieldsRepository, customerRevisionRepository,
                productRevisionRepository, categoryRepository,
                listRepository, userListSearcherItemRepository,
                itemValueFactory, stateItemValueFactory,
                viewModels, agendaItems,
                fileManager, gpsManager, mediaManager, imageCompressor, instanceVariableRepository,
                clientTimeZoneInfo, engineTimeZoneInfo
            );
            foreach(var v in returnStep._ViewModels.OfType<IWorkflowViewModelInternal>())
            {
                await v.Initialize();
            }
            return returnStep;
        }

        protected RepeatedStepState(
            WorkflowConfiguration configuration,
            ICommonStep step, IStateData stateData,
            IStepNavigator navigator, IUser user, ICenter center, IModelSession modelSession, IDeserializerFactory deserializerFactory, IFormula formula,
            IUserListValuesRepository userListValuesRepository, IUserListFieldsRepository userListFieldsRepository, IEntityRevisionRepository customerRevisionRepository,
            IProductRevisionRepository productRevisionRepository, ICategoryRepository categoryRepository,
            IListRepository listRepository, IUserListSearcherItemRepository userListSearcherItemRepository,
            IItemValueFactory itemValueFactory, IStateItemValueFactory stateItemValueFactory,
            IEnumerable<IWorkflowViewModel> viewModels, IEnumerable<IAgendaItem> agendaItems,
            IFileManager fileManager, ITDoxGps gpsManager, IMediaManager mediaManager, IImageCompressor imageCompressor, IInstanceVariableRepository instanceVariableRepository,
            TimeZoneInfo clientTimeZoneInfo, TimeZoneInfo engineTimeZoneInfo
        )
            : base(
                configuration,
                step, stateData,
                navigator, user, center, modelSession, deserializerFactory, formula,
                userListValuesRepository, userListFieldsRepository, customerRevisionRepository, productRevisionRepository, categoryRepository,
                listRepository, userListSearcherItemRepository,
                itemValueFactory, stateItemValueFactory,
                viewModels, agendaItems,
                fileManager, gpsManager, mediaManager, imageCompressor, instanceVariableRepository,
                clientTimeZoneInfo, engineTimeZoneInfo
            )
        {
            // The unsubscribers kept here are disposed in the corresponding OnCompleted
            // implementations.
            _ViewModelsHandlerUnsubscriber = _ViewModelsHandler.Subscribe(this);
            _AutomaticNextHandlerUnsubscriber = _AutomaticNextHandler.Subscribe(this);
        }

        public IEnumerable<IWorkflowViewModel> ViewModels => _ViewModels;

        /// <summary>
        /// Assumes the wrapped step is an IRepeatedStep; Next and Previous compare this value with
        /// the index of the navigator's details frame.
        /// </summary>
        public long Index => (_Step as IRepeatedStep).Index;

        public override async Task<IStepStateBase> Next()
        {
            // Precondition for Next: the navigator must be on a details frame with this step's id
            // and this repetition's index, otherwise an InvalidOperationException is thrown before
            // anything changes.
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires<IStepNavigator>(_Navigator)
                .Evaluate(_Navigator.CurrentStepFrame.IdStep == this.Id &&
                    _Navigator.CurrentStepFrame is IStepNavigatorDetailsFrame &&
                    (_Navigator.CurrentStepFrame as IStepNavigatorDetailsFrame).Index == this.Index);

            // An exception stored by a failed recomputation blocks moving forward until a later
            // successful recomputation clears it.
            if(_CurrentStepWorkflowException != null)
            {
                throw _CurrentStepWorkflowException;
            }

            // Clears the pending automatic-next request, so a later view-model update does not
            // raise AutomaticNext again for a request already handled by this call.
            _AutomaticNextRequested = false;

            var currentFrame = _Navigator.CurrentStepFrame as IStepNavigatorDetailsFrame;
            var previousSteps = this._Navigator.GetPreviousSteps(this._Step.StepDescriber.IdStep);
            var previousVariableDescribers = this._Navigator.GetPreviousStepsVariableDescribers(this._Step.StepDescriber.IdStep);

            // The query is deferred, so Validate runs each time it is enumerated, both for Any and
            // again when the invalid results are collected.
            var validation = _ViewModels.OfType<IWorkflowViewModelInternal>()
                .Where(v => v.IsEnabled)
                .Select(v => v.Validate());

            // All invalid results are gathered into one WorkflowValidationException, each wrapped
            // after a cast to IViewModelNotValidValidationInfo.
            if (validation.Any(v => !v.IsValid)) {
                throw new WorkflowValidationException(validation
                    .Where(v => !v.IsValid)
                    .Select(v => new WorkflowValidationItemException(v as IViewModelNotValidValidationInfo)) );
            }

            // Takes the current item of every internal view model, including disabled ones, which
            // validation skipped.
            var items = _ViewModels.OfType<IWorkflowViewModelInternal>().Select(v => v.GetCurrentItem());            

            // Builds the step from the describers of the navigator's details frame, then gives the
            // new step the current step's user-list containers.
            var newStep = new RepeatedStepBuilder(currentFrame.StepDescriber, currentFrame.VariableDescribers, _DeserializerFactory).Create(items);
            newStep.UserListValuesContainers = _Step.UserListValuesContainers;

            // The transaction makes a clone of the new step visible to the format formulas and the
            // serial-number check; it is rolled back before the exit check whether or not the
            // check succeeds.
            this._ModelSession.BeginTransaction();
            this._ModelSession.AddOrUpdate(newStep.Clone() as IRepeatedStep, _Navigator.CurrentStepFrame.VariableDescribers);

            var newStepItems =  newStep.GetItems();
            // Set once if any item's describer is formattable with a format formula whose
            // ValueType is not zero; for example, five items with one such formula still produce a
            // single formula run over all items.
            bool doFormatFormula = false;
            newStepItems.ForEach(i => {
                if(i.VariableDescriber is IFormattableVariableDescriber && (i.VariableDescriber as IFormattableVariableDescriber).FormatFormula != null && (i.VariableDescriber as IFormattableVariableDescriber).FormatFormula.ValueType != 0)
                {
                    doFormatFormula = true;
                }
            });
            if (doFormatFormula) 
            {
                // The container is built from the active transaction model and the transaction's
                // copy of the repeater step, so the formulas see the values just entered.
                DataContainer currentStateDataContainer = 
                      new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel())
                          .CreateForFormatFormula(previousSteps, previousVariableDescribers, newStep, _ModelSession.GetActiveTransactionStep(newStep.StepDescriber as IRepeaterStepDescriber));
                await ExecuteFormatFormula(newStep.GetItems(), currentStateDataContainer);
            }

            // DE68979 - Verifica il seriale, poiché la sua verifica univocità deve avvenire in questo punto e non nel controllo per permettere l'inserimento offline dei dati
            // Cercare un seriale nella ripetizione
            var firstStepSerialNumberItem = _Step.GetItems().GetEnumerableItems()
                .OfType<ISerialNumberItem>()
                .OrderBy(i => i.VariableDescriber.Order)
                .FirstOrDefault();

            // The serial item is searched in _Step, the step this state was created with, not in
            // newStep. When the model reports its value as already present for this repeater at
            // this index, the transaction is rolled back before throwing so the session is not
            // left with an open transaction.
            if (firstStepSerialNumberItem != null
            // L'item ha un valore
            && firstStepSerialNumberItem.Value.Value != null
            // il seriale è già stato inserito nella ripetizione
            && _ModelSession.GetActiveTransactionModel().IsQuickScannedSerialNumberAlreadyPresentInRepetition((IRepeaterStepDescriber)_Step.StepDescriber, firstStepSerialNumberItem, (int)this.Index))
            {
                this._ModelSession.RollbackTransaction();
                throw new WorkflowQuickScannedSerialNumberAlreadyPresentInRepeaterException(firstStepSerialNumberItem.Value.Value);
            }
            // fine DE68979

            this._ModelSession.RollbackTransaction();

            // The exit check runs only when the repeater defines a check condition; otherwise Next
            // goes straight to Continue.
            if ((_Step.StepDescriber as IRepeaterStepDescriber).RepeaterCheckCondition != null)
            {
                // A second transaction holds newStep itself, not a clone, only long enough to
                // build the data container. It is rolled back right after, so the formula is
                // evaluated outside any transaction.
                _ModelSession.BeginTransaction();
                _ModelSession.AddOrUpdate(newStep, _Navigator.CurrentStepFrame.VariableDescribers);

                var currentStateDataContainer = 
                    new DataContainerBuilder(_User, _Center, _ModelSession.GetActiveTransactionModel())
                        .CreateForExitRepeatedCheckConditionFormula(previousSteps, previousVariableDescribers, newStep, _ModelSession.GetActiveTransactionStep(_Step.StepDescriber as IRepeaterStepDescriber));
                _ModelSession.RollbackTransaction();

                bool doContinue = true;
                try
                {
                    // Any exception raised while evaluating the condition or reading its result is
                    // reported as a malformed DetailsStepCheck condition for this step's id and
                    // title.
                    doContinue = _Formula.ExecuteRepeatedStepExitEventExpression((_Step.StepDescriber as IRepeaterStepDescriber).RepeaterCheckCondition, currentStateDataContainer).Value;
                } catch (Exception)
                {
                    throw new WorkflowStepConditionMalformedException((_Step.StepDescriber as IRepeaterStepDescriber).RepeaterCheckCondition, ValvaRex.Enums.Model.ModelStep.StepConditionFormulaTypes.DetailsStepCheck, this._Step.StepDescriber.IdStep, this._Step.StepDescriber.Title);
                }

                // A false result either blocks, with the repeater's check message or an empty
                // string, or asks the user to confirm.
                if (!doContinue)
                {
                    if ((_Step.StepDescriber as IRepeaterStepDescriber).RepeaterCheckConditionBlocking)
                    {
                        throw new WorkflowBlockingConditionNotFulfilledException(((IRepeaterStepDescriber)_Step.StepDescriber).RepeaterCheckMessage ?? String.Empty);
                    }
                    else
                    {
                        // The positive callback runs Continue with this same newStep; the negative
                        // one returns this state unchanged, so the user stays on the repetition.
                        throw new WorkflowConfirmationNeededException<Task<IStepStateBase>>(((IRepeaterStepDescriber)_Step.StepDescriber).RepeaterCheckMessage ?? String.Empty,
                        positiveConfirmation: async () => await Continue(newStep), negativeConfirmation: async () => await Task.FromResult((IStepStateBase)this));  
                    }
                }
            }

            // Reached when there is no check condition or the condition returned true.
            return await Continue(newStep);
        }

        /// <summary>
        /// Replaces each user-list container of the new step with the version returned by the save
        /// manager, keeping their order. It then writes the step to the session, commits, advances
        /// the navigator, notifies every view model and builds the state for the navigator's new
        /// frame.
        /// </summary>
        private async Task<IStepStateBase> Continue(IRepeatedStep newStep)
        {
            // The save manager is given the new step, the session and the navigator, so every
            // container is updated against the same data.
            IUserListSaveManager saveManager = new UserListSaveManager(newStep, _ModelSession, _Navigator, _User, _Center, _UserListFieldsRepository);
            List<IUserListValuesContainer> updatedContainers = new List<IUserListValuesContainer>();
            foreach(IUserListValuesContainer container in newStep.UserListValuesContainers.GetUserListValuesContainers())
            {
                updatedContainers.Add(await saveManager.GetUpdatedUserListValuesContainer(container));
            }
            // A new container collection is assigned instead of editing the old one, which newStep
            // shares with _Step.
            newStep.UserListValuesContainers = new UserListValuesContainers(updatedContainers);

            _ModelSession.AddOrUpdate(newStep, _Navigator.CurrentStepFrame.VariableDescribers);
            this._ModelSession.CommitTransaction();

            // The navigator must move before StateBuilder runs, because the next state is built
            // from its current frame.
            _Navigator.Next();

            foreach(var v in _ViewModels.OfType<IWorkflowViewModelInternal>())
            {
                await v.NextCommandAsync();
            }

            // After it is built, the next state is treated as a summary state and has this
            // repetition's index set as its highlighted index.
            var nextState = await (new StateBuilder(_Configuration, _ModelSession, _Formula, _DeserializerFactory, _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, _User, _Center, _AgendaItems,
                                                   _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo)).CreateStateAsync(_Navigator);

            (nextState as ISummaryStepState).IndexHighlighted = Convert.ToInt32(Index.ToString());

            // Returns the state built from the navigator's new frame.
            return nextState;
        }

        /// <summary>
        /// Same precondition as Next. Any open transaction is rolled back and nothing is saved
        /// before the navigator steps back and the state for the previous frame is built.
        /// </summary>
        public override async Task<IStepStateBase> Previous()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires<IStepNavigator>(_Navigator)
                .Evaluate(_Navigator.CurrentStepFrame.IdStep == this.Id &&
                    _Navigator.CurrentStepFrame is IStepNavigatorDetailsFrame &&
                    (_Navigator.CurrentStepFrame as IStepNavigatorDetailsFrame).Index == this.Index);
    
            this._ModelSession.RollbackTransaction();

            _Navigator.Previous();

            return await (new StateBuilder(_Configuration, _ModelSession, _Formula, _DeserializerFactory, 
                                           _UserListValuesRepository, _UserListFieldsRepository, _CustomerRevisionRepository, _ProductRevisionRepository, _CategoryRepository, _ListRepository, _UserListSearcherItemRepository, _User, _Center, _AgendaItems,
                                           _FileManager, _GpsManager, _MediaManager, _ImageCompressor, _InstanceVariableRepository, _ClientTimeZoneInfo, _EngineTimeZoneInfo).CreateStateAsync(_Navigator));
        }

        /// <summary>
        /// Ends the view-model update subscription and returns a completed task.
        /// </summary>
        Task IAsyncObserver<IViewModelsUpdateContext>.OnCompleted()
        {
            _ViewModelsHandlerUnsubscriber.Dispose();
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Errors from the view-model update source are ignored.
        /// </summary>
        Task IAsyncObserver<IViewModelsUpdateContext>.OnError(Exception error)
        {
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Recomputes only when the changed view model's describer is a recomputing enabler.
        /// Dependent enablers recompute the items, other enablers recompute the dependent items,
        /// and a pending automatic-next request is then served.
        /// </summary>
        async Task IAsyncObserver<IViewModelsUpdateContext>.OnNext(IViewModelsUpdateContext value)
        {
            var viewModel = value.SourceViewModel as IWorkflowViewModelInternal;
            if (viewModel.VariableDescriber is IRecomputingEnablerVariableDescriber)
            {
                try
                {
                    if (viewModel.VariableDescriber is IRecomputingEnablerDependentVariableDescriber)
                    {
                        await RecomputeItems(value);
                    }
                    else
                    {
                        await RecomputeDependentItems(value);
                    }
                    // A successful recomputation clears any error stored earlier, so Next is
                    // allowed again.
                    _CurrentStepWorkflowException = null;
                }
                catch (WorkflowUserListNotFoundException ex)
                {
                    // Only these two exception types are stored for Next to rethrow; both are
                    // still passed on to the caller.
                    _CurrentStepWorkflowException = ex;
                    throw;
                } catch (WorkflowUserListAlreadyPresentInRepeaterException ex)
                {
                    _CurrentStepWorkflowException = ex;
                    throw;
                }
            }

            // Raises the automatic next deferred by an automatic-next notification that generates
            // recomputing, now that the update has been handled.
            if (_AutomaticNextRequested && AutomaticNext != null) 
            { 
                await AutomaticNext(this, new WorkflowRepeatedStepAutomaticNextEventArgs(this));
            }
        }

        /// <summary>
        /// Ends the automatic-next subscription and returns a completed task.
        /// </summary>
        Task IAsyncObserver<IAutomaticNextContext>.OnCompleted()
        {
            _AutomaticNextHandlerUnsubscriber.Dispose();
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Errors from the automatic-next source are ignored.
        /// </summary>
        Task IAsyncObserver<IAutomaticNextContext>.OnError(Exception error)
        {
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Always records the request. If it does not generate recomputing, AutomaticNext is raised
        /// at once. Otherwise the view-model update OnNext raises it after recomputing, and Next
        /// clears the flag.
        /// </summary>
        Task IAsyncObserver<IAutomaticNextContext>.OnNext(IAutomaticNextContext value)
        {
            _AutomaticNextRequested = true;
            if (!value.GeneratesRecomputing && AutomaticNext != null) return AutomaticNext(this, new WorkflowRepeatedStepAutomaticNextEventArgs(this));
            return Task.FromResult<object>(null);   
        }
    }
}
