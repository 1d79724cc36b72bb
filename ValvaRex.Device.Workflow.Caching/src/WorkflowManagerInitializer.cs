/*
 * Builds and initializes a single workflow manager, then answers questions about it. There are six
 * entry points for three starting keys: a UI instance guid, a UI event guid for agenda work, or a
 * model id. Each key has two forms: one passes the model repositories to WorkflowManagerBuilder,
 * and the other passes a WorkflowCacheData in their place. Every entry point builds the manager on
 * the thread pool and runs its InitializeAsync, and only then stores the manager and the cache
 * data that call returned. Every getter requires that stored manager, so calling one before an
 * initialization finishes throws, and a later initialization overwrites both fields.
 */
using System;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Device.Workflow.Caching
{
    public class WorkflowManagerInitializer
    {
        
        /// <summary>
        /// Holds the manager from the last successful initialization. It is null until then, and
        /// that null is what the guard in every getter checks for.
        /// </summary>
        IWorkflowManager _CurrentWorkflowManager;
        /// <summary>
        /// Holds the cache data returned by that same manager's InitializeAsync. Its type matches
        /// the workflowCacheData parameter of the cached overloads and of WorkflowCache.CacheData.
        /// </summary>
        WorkflowCacheData _WorkflowCacheData;

        /// <summary>
        /// Throws through the Condition guard when no workflow has been initialized. Otherwise it
        /// reads the revision id straight from the manager.
        /// </summary>
        public Int64 GetIdModelRevision()
        {
            Condition.Requires(_CurrentWorkflowManager, nameof(_CurrentWorkflowManager)).IsNotNull();

            return _CurrentWorkflowManager.IdModelRevision;
        }

        /// <summary>
        /// Uses the same guard as the other getters, and the guid comes from the manager whichever
        /// overload built it.
        /// </summary>
        public Guid GetUiInstance()
        {
            Condition.Requires(_CurrentWorkflowManager, nameof(_CurrentWorkflowManager)).IsNotNull();

            return _CurrentWorkflowManager.UiInstance;
        }

        /// <summary>
        /// The value is nullable because it is the manager's own UiEvent, passed through without a
        /// default. The guard only covers the case where the manager is absent.
        /// </summary>
        public Guid? GetUiEvent()
        {
            Condition.Requires(_CurrentWorkflowManager, nameof(_CurrentWorkflowManager)).IsNotNull();

            return _CurrentWorkflowManager.UiEvent;
        }

        /// <summary>
        /// Awaits the manager's entry-step lookup directly, without the Task.Run and .Result
        /// wrapping that the initialization steps use, so an exception from it reaches the caller
        /// in its own type.
        /// </summary>
        public async Task<IStepStateBase> GetEntryStepAsync()
        {
            Condition.Requires(_CurrentWorkflowManager, nameof(_CurrentWorkflowManager)).IsNotNull();

            return await _CurrentWorkflowManager.GetEntryStepAsync();
        }

        /// <summary>
        /// Guards on the manager rather than on the cache data field. Each initialization writes
        /// the data before the manager, so a non-null manager means the data from that run is
        /// already in place.
        /// </summary>
        public WorkflowCacheData GetWorkflowCacheData()
        {
            Condition.Requires(_CurrentWorkflowManager, nameof(_CurrentWorkflowManager)).IsNotNull();

            return _WorkflowCacheData;
        }

        /// <summary>
        /// Unlike the other getters, it checks the manager by hand and throws
        /// InvalidOperationException, which is a different exception type from the one the
        /// Condition guard raises when nothing has been initialized.
        /// </summary>
        public Boolean HasGPSObject
        {
            get
            {
                if (_CurrentWorkflowManager == null)
                {
                    throw new InvalidOperationException($"{nameof(_CurrentWorkflowManager)} is null");
                }

                return _CurrentWorkflowManager.HasGPSObject;
            }
        }

        /// <summary>
        /// Starts from an existing UI instance and loads the model through the four model
        /// repositories. Only IdUser and IdCenter are read from user and center. They are read
        /// inside the thread-pool lambda, so a null user or center fails there and surfaces when
        /// the outer await completes.
        /// </summary>
        public async Task InitializeWorkflow(Guid uiInstance, 
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IUserListValuesRepository userListValuesRepository,
            IEventRepository eventRepository,
            IEventObjectRepository eventObjectRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository entityRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IUser user,
            ICenter center,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IFileManager fileManager,
            IImageCompressor imageCompressor,
            IMediaManager mediaManager,
            ITDoxGps gpsService)
        {
            // Arguments go to the builder by position, in the builder's own order, which differs
            // from this method's parameter order. For example, eventRepository comes right after
            // the model repositories. Any change to either list must keep the two matched.
            // Blocking on .Result inside Task.Run leaves the caller's thread free, but a builder
            // failure arrives wrapped in an AggregateException.
            var workflowManager = await Task.Run(() => { return WorkflowManagerBuilder.NewWorkflowManagerFromUiInstance(
                uiInstance,
                user.IdUser,
                center.IdCenter,
                configuration,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                eventRepository,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                entityRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsService,
                mediaManager,
                imageCompressor).Result; });

            // Initialization runs only once the manager exists, in a second thread-pool hop. Its
            // result becomes the stored cache data, and a failure here is wrapped in an
            // AggregateException in the same way.
            var workflowCacheData = await Task.Run(() => { return workflowManager.InitializeAsync().Result; });
            
            // Both fields are written only after both awaited steps succeed, so a failure anywhere
            // above leaves the previous manager and cache data untouched. The data is written
            // first, so once the new manager is stored the getters find the data from the same
            // run.
            _WorkflowCacheData = workflowCacheData;

            _CurrentWorkflowManager = workflowManager;

        }

        /// <summary>
        /// Uses the same UI instance start, but workflowCacheData replaces the four model
        /// repositories. The data can be, for example, a value returned earlier by
        /// GetWorkflowCacheData or by WorkflowCache.GetCache.
        /// </summary>
        public async Task InitializeWorkflow(Guid uiInstance,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IUserListValuesRepository userListValuesRepository,
            IEventRepository eventRepository,
            IEventObjectRepository eventObjectRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository entityRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IUser user,
            ICenter center,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IFileManager fileManager,
            IImageCompressor imageCompressor,
            IMediaManager mediaManager,
            ITDoxGps gpsService)
        {
            // The cached builder call takes workflowCacheData right after configuration. Otherwise
            // it keeps the same positional order as the uncached UI instance call.
            var workflowManager = await Task.Run(() => {
                return WorkflowManagerBuilder.NewWorkflowManagerFromUiInstance(
                uiInstance,
                user.IdUser,
                center.IdCenter,
                configuration,
                workflowCacheData,
                eventRepository,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                entityRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsService,
                mediaManager,
                imageCompressor).Result; });

            // This local differs from the field only in the case of its first letter, and the next
            // line copies it into the field.
            var _workflowCacheData = await Task.Run(() => { return workflowManager.InitializeAsync().Result; });
            
            // Uses the same write order as the uncached overload: data first, then the manager,
            // and both only after success.
            _WorkflowCacheData = _workflowCacheData;

            _CurrentWorkflowManager = workflowManager;

        }

        /// <summary>
        /// Agenda variant that builds from a UI event guid through NewWorkflowManagerFromUiEvent
        /// and loads the model through the model repositories. Afterwards GetUiEvent returns
        /// whatever UiEvent this manager reports.
        /// </summary>
        public async Task InitializeAgendaWorkflow(Guid uiEvent,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IUserListValuesRepository userListValuesRepository,
            IEventRepository eventRepository,
            IEventObjectRepository eventObjectRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository entityRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IUser user,
            ICenter center,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IFileManager fileManager,
            IImageCompressor imageCompressor,
            IMediaManager mediaManager,
            ITDoxGps gpsService)
        {
            
            // Arguments follow the same order as the uncached UI instance call, with the event
            // guid first in place of the instance guid.
            var workflowManager = await Task.Run(() => {
                return WorkflowManagerBuilder.NewWorkflowManagerFromUiEvent(
                uiEvent,
                user.IdUser,
                center.IdCenter,
                configuration,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                eventRepository,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                entityRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsService,
                mediaManager,
                imageCompressor).Result; });

            // Initialization and storage follow the same pattern as the other overloads, so
            // neither field changes if this step fails.
            var workflowCacheData = await Task.Run(() => { return workflowManager.InitializeAsync().Result; });
            
            _WorkflowCacheData = workflowCacheData;

            _CurrentWorkflowManager = workflowManager;

        }

        /// <summary>
        /// Agenda variant that passes cached data instead of the model repositories. Its arguments
        /// mirror the cached UI instance overload except for the leading guid.
        /// </summary>
        public async Task InitializeAgendaWorkflow(Guid uiEvent,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IUserListValuesRepository userListValuesRepository,
            IEventRepository eventRepository,
            IEventObjectRepository eventObjectRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository entityRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IUser user,
            ICenter center,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IFileManager fileManager,
            IImageCompressor imageCompressor,
            IMediaManager mediaManager,
            ITDoxGps gpsService)
        {

            // Even with cached model data, the builder still receives eventRepository, placed
            // right after workflowCacheData.
            var workflowManager = await Task.Run(() => {
                return WorkflowManagerBuilder.NewWorkflowManagerFromUiEvent(
                uiEvent,
                user.IdUser,
                center.IdCenter,
                configuration,
                workflowCacheData,
                eventRepository,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                entityRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsService,
                mediaManager,
                imageCompressor).Result; });

            // Uses the same local-versus-field naming as the cached UI instance overload, and the
            // local is copied into the field below.
            var _workflowCacheData = await Task.Run(() => { return workflowManager.InitializeAsync().Result; });
            
            _WorkflowCacheData = _workflowCacheData;

            _CurrentWorkflowManager = workflowManager;

        }

        /// <summary>
        /// Starts from a model id through NewWorkflowManagerFromIdModel, rather than from an
        /// existing UI instance or event, and loads the model through the model repositories.
        /// </summary>
        public async Task InitializeWorkflow(Int64 idModel,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IUserListValuesRepository userListValuesRepository,
            IEventRepository eventRepository,
            IEventObjectRepository eventObjectRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository entityRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IUser user,
            ICenter center,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IFileManager fileManager,
            IImageCompressor imageCompressor,
            IMediaManager mediaManager,
            ITDoxGps gpsService)
        {
            // As in the other overloads, user and center contribute only their ids, read inside
            // the lambda. The arguments are positional and must match the builder's order.
            var workflowManager = await Task.Run(() => { return WorkflowManagerBuilder.NewWorkflowManagerFromIdModel(
                idModel,
                user.IdUser,
                center.IdCenter,
                configuration,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                entityRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsService,
                mediaManager,
                imageCompressor).Result; });

            // The cache data returned here can be stored in WorkflowCache and later passed to the
            // cached model-id overload below.
            var workflowCacheData = await Task.Run(() => { return workflowManager.InitializeAsync().Result; });
            
            _WorkflowCacheData = workflowCacheData;

            _CurrentWorkflowManager = workflowManager;

        }

        /// <summary>
        /// Model-id start in which the builder receives workflowCacheData in place of the four
        /// model repositories.
        /// </summary>
        public async Task InitializeWorkflow(Int64 idModel,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IUserListValuesRepository userListValuesRepository,
            IEventRepository eventRepository,
            IEventObjectRepository eventObjectRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository entityRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IUser user,
            ICenter center,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IFileManager fileManager,
            IImageCompressor imageCompressor,
            IMediaManager mediaManager,
            ITDoxGps gpsService)
        {
            // Positional arguments mirror the uncached model-id call, with workflowCacheData
            // inserted after configuration.
            var workflowManager = await Task.Run(() => {
                return WorkflowManagerBuilder.NewWorkflowManagerFromIdModel(
                idModel,
                user.IdUser,
                center.IdCenter,
                configuration,
                workflowCacheData,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                entityRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsService,
                mediaManager,
                imageCompressor).Result; });

            // Because of the blocking .Result, a failure here also arrives from the await as an
            // AggregateException, and the fields stay as they were.
            var _workflowCacheData = await Task.Run(() => { return workflowManager.InitializeAsync().Result; });

            // Follows the same order as the other overloads, so by the time this manager is stored
            // the field already holds its cache data.
            _WorkflowCacheData = _workflowCacheData;

            _CurrentWorkflowManager = workflowManager;
        }
    }
}
