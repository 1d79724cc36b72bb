/*
 * Builds a repeated step state that also carries a workflow exception, readable through
 * QuickSerialNumberWorkflowException. The constructor is private, so instances come only from
 * CreateAsync. CreateAsync builds the state, giving every dependency except the exception to the
 * RepeatedStepState base. It then awaits Initialize on each view model that implements the
 * internal view-model interface. The state is handed back, typed as its interface, only after
 * those initializations have all finished, so a caller of CreateAsync never receives a state with
 * uninitialized internal view models.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.StateModel;
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Workflow.Workflow;
using System.Collections.Generic;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Adds only the stored exception to RepeatedStepState; every other member comes from the base
    /// class.
    /// </summary>
    internal class QuickSerialNumberErrorRepeatedStepState : RepeatedStepState, IQuickSerialNumberErrorRepeatedStepState
    {
        /// <summary>
        /// Set once in the constructor and never replaced. It is not checked for null here, so the
        /// property returns null if null was passed to CreateAsync.
        /// </summary>
        private readonly WorkflowException _QuickSerialNumberWorkflowException;

        /// <summary>
        /// Read-only access to the exception given at creation; nothing in this class inspects or
        /// rethrows it.
        /// </summary>
        public WorkflowException QuickSerialNumberWorkflowException
        {
            get
            {
                return _QuickSerialNumberWorkflowException;
            }
        }

        /// <summary>
        /// Used instead of a constructor because a constructor cannot await the asynchronous
        /// view-model initialization. The parameters mirror the private constructor one for one,
        /// with workflowException last. The arguments are positional, so adding a dependency means
        /// changing this signature, the constructor call below, the constructor and its base call
        /// together, all in the same order.
        /// </summary>
        public static async Task<IQuickSerialNumberErrorRepeatedStepState> CreateAsync(WorkflowConfiguration configuration,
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
                                                                                       TimeZoneInfo engineTimeZoneInfo,
                                                                                       WorkflowException workflowException)
        {
            // Construction runs synchronously. The base constructor receives all dependencies,
            // including the view models, and the exception is stored after it returns. No view
            // model has been initialized yet at this point, so the object must not be handed out
            // before the loop below completes.
            var returnStep = new QuickSerialNumberErrorRepeatedStepState(configuration,
                                                                         step,
                                                                         stateData,
                                                                         navigator,
                                                                         user,
                                                                         center,
                                                                         modelSession,
                                                                         deserializerFactory,
                                                                         formula,
                                                                         userListValuesRepository,
                                                                         userListFieldsRepository,
                                                                         customerRevisionRepository,
                                                                         productRevisionRepository,
                                                                         categoryRepository,
                                                                         listRepository,
                                                                         userListSearcherItemRepository,
                                                                         itemValueFactory,
                                                                         stateItemValueFactory,
                                                                         viewModels,
                                                                         agendaItems,
                                                                         fileManager,
                                                                         gpsManager,
                                                                         mediaManager,
                                                                         imageCompressor,
                                                                         instanceVariableRepository,
                                                                         clientTimeZoneInfo,
                                                                         engineTimeZoneInfo,
                                                                         workflowException);

            // _ViewModels is the view-model collection held by the base class. OfType keeps only
            // the elements that implement IWorkflowViewModelInternal and silently skips the rest,
            // which are never initialized here. The filter is lazy and is evaluated only when the
            // loop below enumerates it.
            var viewModelsInternal = returnStep._ViewModels.OfType<IWorkflowViewModelInternal>();

            // View models are initialized one after another in collection order, not in parallel,
            // and each Initialize completes before the next starts. With an empty collection, or
            // one with no internal view models, the loop does nothing and the state is returned at
            // once.
            foreach (IWorkflowViewModelInternal viewModelInternal in viewModelsInternal)
            {
                // If an Initialize call throws, the exception leaves CreateAsync and the remaining
                // view models are not initialized. No state is returned, and the view models
                // initialized before the failure stay initialized.
                await viewModelInternal.Initialize();
            }

            // Returned typed as IQuickSerialNumberErrorRepeatedStepState. By now every internal
            // view model in the collection has completed Initialize.
            return returnStep;
        }

        /// <summary>
        /// Private so that only CreateAsync can build an instance, which keeps the initialization
        /// step from being skipped. Every argument except workflowException goes to the
        /// RepeatedStepState base constructor in the same order, including both time zones, client
        /// first and engine second. No argument is checked in this class.
        /// </summary>
        private QuickSerialNumberErrorRepeatedStepState(WorkflowConfiguration configuration,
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
                                                        TimeZoneInfo engineTimeZoneInfo,
                                                        WorkflowException workflowException) : base(configuration,
                                                                                                    step,
                                                                                                    stateData,
                                                                                                    navigator,
                                                                                                    user,
                                                                                                    center,
                                                                                                    modelSession,
                                                                                                    deserializerFactory,
                                                                                                    formula,
                                                                                                    userListValuesRepository,
                                                                                                    userListFieldsRepository,
                                                                                                    customerRevisionRepository,
                                                                                                    productRevisionRepository,
                                                                                                    categoryRepository,
                                                                                                    listRepository,
                                                                                                    userListSearcherItemRepository,
                                                                                                    itemValueFactory,
                                                                                                    stateItemValueFactory,
                                                                                                    viewModels,
                                                                                                    agendaItems,
                                                                                                    fileManager,
                                                                                                    gpsManager,
                                                                                                    mediaManager,
                                                                                                    imageCompressor,
                                                                                                    instanceVariableRepository,
                                                                                                    clientTimeZoneInfo,
                                                                                                    engineTimeZoneInfo)
        {
            // Stored only after the base constructor has finished; it is the one piece of state
            // this class adds.
            _QuickSerialNumberWorkflowException = workflowException;
        }
    }
}
