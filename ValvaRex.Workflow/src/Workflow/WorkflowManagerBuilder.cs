/*
 * Builds IWorkflowManager objects from one of four starting points: a model id, a model revision
 * id, an instance Guid or an event Guid. Each starting point comes in two forms. One takes the
 * model, revision, step and variable repositories; the other takes a WorkflowCacheData in their
 * place. Each form has a short overload that passes TimeZoneInfo.Local as both client and engine
 * time zone, and a full overload that takes both zones explicitly. The full overloads reject null
 * services, look up whatever record decides the revision, instance or event to open, and then call
 * the matching WorkflowManager constructor.
 */
using System;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;

namespace ValvaRex.Workflow.Workflow
{
    /// <summary>
    /// Static and without fields, so it keeps no state between calls. Each result depends only on
    /// the arguments and on what the passed repositories return at the moment of the call. Every
    /// public method ends in a WorkflowManager constructor call. The constructor overload is chosen
    /// by the trailing arguments: a revision id alone, an instance Guid alone, revision plus
    /// instance plus event, or revision plus event.
    /// </summary>
    public static class WorkflowManagerBuilder
    {
        #region Workflow Manager using the Model Id

        /// <summary>
        /// Short model-id overload for callers that have no time zone to supply. It awaits the full
        /// overload below, so a null-argument failure inside it still reaches the caller through
        /// the returned task, not as an exception thrown at the call itself.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromIdModel(
            long idModel,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Passing TimeZoneInfo.Local twice means the client zone and the engine zone are both
            // the zone of the machine running this code. A caller whose users are in a different
            // zone than the server must call the full overload to get a different client zone into
            // the manager.
            return await NewWorkflowManagerFromIdModel(
                idModel,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full model-id overload. It validates every service, loads the model by id, and reads the
        /// model's IdCurrentRevision. It then builds a revision-based manager, so the manager
        /// receives a revision id, never the model id. For example, model 12 whose
        /// IdCurrentRevision is 40 gives a manager built with revision 40, user idUser and center
        /// idCenter. The revision is fixed at the moment of this call.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromIdModel(
            long idModel,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // All null checks run before any repository call, so a missing service fails before
            // the model lookup. With Conditions, IsNotNull throws an ArgumentNullException that
            // carries the parameter name given by nameof. Because this method is async, that
            // exception is stored in the returned task and surfaces where the task is awaited.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            Condition.Requires(modelRepository, nameof(modelRepository)).IsNotNull();
            Condition.Requires(modelRevisionRepository, nameof(modelRevisionRepository)).IsNotNull();
            Condition.Requires(modelStepRepository, nameof(modelStepRepository)).IsNotNull();
            Condition.Requires(modelVariableRepository, nameof(modelVariableRepository)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            // The time zones come last in the list. The short overload always supplies
            // TimeZoneInfo.Local, so these two checks only fail when a caller of this full
            // overload passes null explicitly.
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Inicializando o model
            var model = await Task.Run(() => modelRepository.GetModel(idModel));
            // GetModel is synchronous, so the Task.Run on the line above moves it to a thread-pool
            // thread, and the await resumes here with its result. Any exception from the
            // repository is rethrown at that await. If GetModel yields null, reading
            // IdCurrentRevision throws a NullReferenceException, which also ends up in the
            // returned task.
            var idModelRevision = model.IdCurrentRevision;

            // Inicializando o configurador
            return new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                idModelRevision,
                idUser,
                idCenter
            );
        }

        /// <summary>
        /// Short model-id overload for the cached path. It is not async and returns the inner task
        /// directly, so the inner method's null checks throw synchronously at the call site rather
        /// than being wrapped in a task.
        /// </summary>
        public static Task<IWorkflowManager> NewWorkflowManagerFromIdModel(
            long idModel,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Both time zones default to the local machine zone here as well, matching the
            // non-cached short overloads.
            return NewWorkflowManagerFromIdModel(
                idModel,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full cached model-id overload. It touches no repository to choose the revision: the id
        /// comes straight from workflowCacheData.ModelRevisionId. For example, a cache holding
        /// ModelRevisionId 40 gives a manager built with revision 40. Nothing is awaited, so the
        /// finished manager is wrapped with Task.FromResult and the returned task is already
        /// completed.
        /// </summary>
        public static Task<IWorkflowManager> NewWorkflowManagerFromIdModel(
            long idModel,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // This method is not async, so a failed check throws directly out of the call, before
            // any Task exists. A caller that stores the task and awaits it later sees the
            // exception at the call line, not at the await.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            // The cache stands in for the four model repositories that the non-cached overloads
            // check, so none of those repositories appears in this list. It must be non-null
            // because its ModelRevisionId is read when the manager is constructed below.
            Condition.Requires(workflowCacheData, nameof(workflowCacheData)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Inicializando o configurador
            return Task.FromResult<IWorkflowManager>(new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                workflowCacheData,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                workflowCacheData.ModelRevisionId,
                idUser,
                idCenter));
        }

        #endregion

        #region Workflow with the model revision

        /// <summary>
        /// Short revision-id overload. It returns the full overload's task unchanged. Like the
        /// cached model-id path, it throws null-argument failures synchronously at the call site.
        /// </summary>
        public static Task<IWorkflowManager> NewWorkflowManagerFromIdModelRevision(
            long idModelRevision,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Passes TimeZoneInfo.Local for both zones, the same default as every other short
            // overload in this class.
            return NewWorkflowManagerFromIdModelRevision(
                idModelRevision,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full revision-id overload. It does no lookups: idModelRevision goes straight to the
        /// revision-based constructor, and its value is never checked here. Any value, including 0
        /// or a negative number, reaches the WorkflowManager as given. It is the only
        /// model-repository path that needs no await, so its result comes back through
        /// Task.FromResult.
        /// </summary>
        public static Task<IWorkflowManager> NewWorkflowManagerFromIdModelRevision(
            long idModelRevision,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // Same null checks as the model-id overload, but here they run synchronously. A null
            // service throws an ArgumentNullException from the call itself, not from a faulted
            // task.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            Condition.Requires(modelRepository, nameof(modelRepository)).IsNotNull();
            Condition.Requires(modelRevisionRepository, nameof(modelRevisionRepository)).IsNotNull();
            Condition.Requires(modelStepRepository, nameof(modelStepRepository)).IsNotNull();
            Condition.Requires(modelVariableRepository, nameof(modelVariableRepository)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Inicializando o configurador
            return Task.FromResult<IWorkflowManager>(new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                idModelRevision,
                idUser,
                idCenter));
        }

        #endregion

        #region Workflow pelo UI da Instance

        /// <summary>
        /// Short overload for reopening an existing instance by its Guid. It awaits the full
        /// overload, so the asynchronous lookups and any validation failure both reach the caller
        /// through the returned task.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiInstance(
            Guid uiInstance,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Supplies the local machine zone for both client and engine time, then forwards every
            // argument unchanged.
            return await NewWorkflowManagerFromUiInstance(
                uiInstance,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full instance overload. It loads the instance record and then the event recorded for
        /// that instance, as two sequential awaited calls; the event lookup starts only after the
        /// instance lookup finishes. When no event exists, the manager is opened from the instance
        /// Guid alone. When an event exists, the manager gets the instance's IdModelRev, the
        /// instance's UiInstance and the event's UiEvent. The existing event is handed to the
        /// engine together with the instance it belongs to.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiInstance(
            Guid uiInstance,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // Because this method is async, every ArgumentNullException from these checks is
            // captured in the returned task rather than thrown at the call.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            Condition.Requires(modelRepository, nameof(modelRepository)).IsNotNull();
            Condition.Requires(modelRevisionRepository, nameof(modelRevisionRepository)).IsNotNull();
            Condition.Requires(modelStepRepository, nameof(modelStepRepository)).IsNotNull();
            Condition.Requires(modelVariableRepository, nameof(modelVariableRepository)).IsNotNull();
            // eventRepository is required on this path, unlike the model-id and revision-id paths.
            // It is needed to find the event saved against the instance.
            Condition.Requires(eventRepository, nameof(eventRepository)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Buscando dados da instancia
            var instance = await Task.Run(() => instanceRepository.GetInstance(uiInstance));

            // Buscando dados do evento da instancia
            var evento = await Task.Run(() => eventRepository.GetEventFromInstance(uiInstance));

            // Se não houver evento para a instancia, iniciar o workflow normalmente
            if (evento == null)
            {
                // Branch taken when GetEventFromInstance returned null. This constructor takes the
                // instance Guid, user and center, and no revision or event id. The configuration
                // check that follows this block is reached only when an event was found, so it
                // never runs on this branch.
                return new WorkflowManager(
                    configuration,
                    deserializerFactory,
                    formula,
                    userRepository,
                    centerRepository,
                    modelRepository,
                    modelRevisionRepository,
                    modelStepRepository,
                    modelVariableRepository,
                    instanceRepository,
                    instanceStepRepository,
                    instanceVariableRepository,
                    eventObjectRepository,
                    userListValuesRepository,
                    userListFieldsRepository,
                    instanceUserListChangeRepository,
                    productRevisionRepository,
                    customerRevisionRepository,
                    listRepository,
                    categoryRepository,
                    userListSearcherItemRepository,
                    fileManager,
                    gpsManager,
                    mediaManager,
                    imageCompressor,
                    clientTimeZoneInfo,
                    engineTimeZoneInfo,
                    uiInstance,
                    idUser,
                    idCenter);
            }

            // Fazendo as validações de serial number para não ocorrer nulo
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(configuration, nameof(configuration))
                .Evaluate(configuration.PresetSerialNumber == null || configuration.PresetSerialNumber.VariableName == null);

            // Inicializando o configurador
            return new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                instance.IdModelRev,
                instance.UiInstance,
                evento.UiEvent,
                idUser,
                idCenter
            );
        }

        /// <summary>
        /// Short cached overload for reopening an instance. It awaits the full cached overload and
        /// fills both time zones with TimeZoneInfo.Local.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiInstance(
            Guid uiInstance,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Forwards the cache and the event repository in the same positions the full cached
            // overload expects. No other argument changes on the way.
            return await NewWorkflowManagerFromUiInstance(
                uiInstance,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full cached instance overload. It follows the same steps as the non-cached one: an
        /// instance lookup, then an event lookup, then a branch on whether an event exists. The
        /// difference is that each WorkflowManager receives the cache in place of the model
        /// repositories. In the event branch, the revision passed is the instance's IdModelRev, not
        /// the cache's ModelRevisionId.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiInstance(
            Guid uiInstance,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            // The cache and the event repository are both required, because both lookups and both
            // constructor branches below depend on them.
            Condition.Requires(workflowCacheData, nameof(workflowCacheData)).IsNotNull();
            Condition.Requires(eventRepository, nameof(eventRepository)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Buscando dados da instancia
            var instance = await Task.Run(() => instanceRepository.GetInstance(uiInstance));

            // Buscando dados do evento da instancia
            var evento = await Task.Run(() => eventRepository.GetEventFromInstance(uiInstance));

            // Se não houver evento para a instancia, iniciar o workflow normalmente
            if (evento == null)
            {
                // Branch taken when the instance has no saved event. The manager is built from the
                // cache, the instance Guid, the user and the center. As in the non-cached version,
                // the configuration check after this block is skipped on this branch.
                return new WorkflowManager(
                    configuration,
                    deserializerFactory,
                    formula,
                    userRepository,
                    centerRepository,
                    workflowCacheData,
                    instanceRepository,
                    instanceStepRepository,
                    instanceVariableRepository,
                    eventObjectRepository,
                    userListValuesRepository,
                    userListFieldsRepository,
                    instanceUserListChangeRepository,
                    productRevisionRepository,
                    customerRevisionRepository,
                    listRepository,
                    categoryRepository,
                    userListSearcherItemRepository,
                    fileManager,
                    gpsManager,
                    mediaManager,
                    imageCompressor,
                    clientTimeZoneInfo,
                    engineTimeZoneInfo,
                    uiInstance,
                    idUser,
                    idCenter);
            }

            // Fazendo as validações de serial number para não ocorrer nulo
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(configuration, nameof(configuration))
                .Evaluate(configuration.PresetSerialNumber == null || configuration.PresetSerialNumber.VariableName == null);

            // Inicializando o configurador
            return new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                workflowCacheData,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                instance.IdModelRev,
                instance.UiInstance,
                evento.UiEvent,
                idUser,
                idCenter
            );
        }

        #endregion

        #region Worflow pelo UI do evento (Ultimo evento carregado)

        /// <summary>
        /// Short overload for resuming from a saved event Guid. It awaits the full overload and
        /// supplies the local zone twice.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiEvent(
            Guid uiEvent,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Argument order matches the full overload exactly: the model repositories come before
            // eventRepository, which comes before the deserializer factory.
            return await NewWorkflowManagerFromUiEvent(
                uiEvent,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full event overload. Unlike the instance path, the configuration check runs before the
        /// event is fetched. The event's UiInstance then decides the branch. Guid.Empty means the
        /// event belongs to no instance, so the model is loaded by the event's IdModel and its
        /// current revision is used. Otherwise the instance is read by a direct synchronous
        /// GetInstance call, with no Task.Run, and its IdModelRev is passed along with the instance
        /// and event Guids.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiEvent(
            Guid uiEvent,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            IModelRepository modelRepository,
            IModelRevisionRepository modelRevisionRepository,
            IModelStepRepository modelStepRepository,
            IModelVariableRepository modelVariableRepository,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // The null checks run first, so none of the configuration, event or model lookups
            // below happens with a missing service. Any failure surfaces through the returned
            // task.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            Condition.Requires(modelRepository, nameof(modelRepository)).IsNotNull();
            Condition.Requires(modelRevisionRepository, nameof(modelRevisionRepository)).IsNotNull();
            Condition.Requires(modelStepRepository, nameof(modelStepRepository)).IsNotNull();
            Condition.Requires(modelVariableRepository, nameof(modelVariableRepository)).IsNotNull();
            // eventRepository must be present because GetEvent is the first lookup this method
            // makes, and every later step reads from the event it returns.
            Condition.Requires(eventRepository, nameof(eventRepository)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Fazendo as validações de serial number para não ocorrer nulo
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(configuration, nameof(configuration))
                .Evaluate(configuration.PresetSerialNumber == null || configuration.PresetSerialNumber.VariableName == null);

            // Buscando dados do evento
            var evento = await Task.Run(() => eventRepository.GetEvent(uiEvent));

            // Buscando dados do model
            if (evento.UiInstance == Guid.Empty)
            {
                // Event with no instance: the revision is whatever the model's IdCurrentRevision
                // is when this runs, not a revision stored with the event. For example, an event
                // saved for model 7 while model 7's current revision is 52 gives a manager built
                // with revision 52 and that event's UiEvent. A null model or a null event would
                // throw a NullReferenceException here, which ends up in the task.
                var model = await Task.Run(() => modelRepository.GetModel(evento.IdModel));

                // Inicializando o configurador
                return new WorkflowManager(
                    configuration,
                    deserializerFactory,
                    formula,
                    userRepository,
                    centerRepository,
                    modelRepository,
                    modelRevisionRepository,
                    modelStepRepository,
                    modelVariableRepository,
                    instanceRepository,
                    instanceStepRepository,
                    instanceVariableRepository,
                    eventObjectRepository,
                    userListValuesRepository,
                    userListFieldsRepository,
                    instanceUserListChangeRepository,
                    productRevisionRepository,
                    customerRevisionRepository,
                    listRepository,
                    categoryRepository,
                    userListSearcherItemRepository,
                    fileManager,
                    gpsManager,
                    mediaManager,
                    imageCompressor,
                    clientTimeZoneInfo,
                    engineTimeZoneInfo,
                    model.IdCurrentRevision,
                    evento.UiEvent,
                    idUser,
                    idCenter
                );
            }

            // Buscando dados da instance
            var instance = instanceRepository.GetInstance(evento.UiInstance);

            // Inicializando o configurador
            return new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                modelRepository,
                modelRevisionRepository,
                modelStepRepository,
                modelVariableRepository,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                instance.IdModelRev,
                instance.UiInstance,
                evento.UiEvent,
                idUser,
                idCenter
            );
        }

        /// <summary>
        /// Short cached event overload. It awaits the full cached overload and sets both client and
        /// engine time zones to TimeZoneInfo.Local.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiEvent(
            Guid uiEvent,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor)
        {
            // Forwards the cache and the event repository unchanged. No model repository is
            // passed, because the cached path never loads a model.
            return await NewWorkflowManagerFromUiEvent(
                uiEvent,
                idUser,
                idCenter,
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
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                TimeZoneInfo.Local,
                TimeZoneInfo.Local
            );
        }

        /// <summary>
        /// Full cached event overload. After the null checks and the configuration check, it
        /// fetches the event and branches on its UiInstance. A non-empty Guid loads the instance
        /// directly and passes the instance's IdModelRev. An empty Guid builds the manager from
        /// workflowCacheData.ModelRevisionId and the event Guid. The event's IdModel is never read
        /// on this path.
        /// </summary>
        public static async Task<IWorkflowManager> NewWorkflowManagerFromUiEvent(
            Guid uiEvent,
            long idUser,
            long idCenter,
            WorkflowConfiguration configuration,
            WorkflowCacheData workflowCacheData,
            IEventRepository eventRepository,
            IDeserializerFactory deserializerFactory,
            IFormula formula,
            IUserRepository userRepository,
            ICenterRepository centerRepository,
            IInstanceRepository instanceRepository,
            IInstanceStepRepository instanceStepRepository,
            IInstanceVariableRepository instanceVariableRepository,
            IEventObjectRepository eventObjectRepository,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IInstanceUserListChangeRepository instanceUserListChangeRepository,
            IProductRevisionRepository productRevisionRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IListRepository listRepository,
            ICategoryRepository categoryRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            // Async, so these ArgumentNullExceptions are delivered through the returned task. They
            // all fire before GetEvent is called.
            Condition.Requires(configuration, nameof(configuration)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            Condition.Requires(formula, nameof(formula)).IsNotNull();
            Condition.Requires(userRepository, nameof(userRepository)).IsNotNull();
            Condition.Requires(centerRepository, nameof(centerRepository)).IsNotNull();
            // The cache is checked early because the empty-instance branch reads its
            // ModelRevisionId, and both branches hand it to the WorkflowManager in place of the
            // model repositories.
            Condition.Requires(workflowCacheData, nameof(workflowCacheData)).IsNotNull();
            Condition.Requires(eventRepository, nameof(eventRepository)).IsNotNull();
            Condition.Requires(instanceRepository, nameof(instanceRepository)).IsNotNull();
            Condition.Requires(instanceStepRepository, nameof(instanceStepRepository)).IsNotNull();
            Condition.Requires(instanceVariableRepository, nameof(instanceVariableRepository)).IsNotNull();
            Condition.Requires(eventObjectRepository, nameof(eventObjectRepository)).IsNotNull();
            Condition.Requires(userListValuesRepository, nameof(userListValuesRepository)).IsNotNull();
            Condition.Requires(userListFieldsRepository, nameof(userListFieldsRepository)).IsNotNull();
            Condition.Requires(instanceUserListChangeRepository, nameof(instanceUserListChangeRepository)).IsNotNull();
            Condition.Requires(productRevisionRepository, nameof(productRevisionRepository)).IsNotNull();
            Condition.Requires(customerRevisionRepository, nameof(customerRevisionRepository)).IsNotNull();
            Condition.Requires(listRepository, nameof(listRepository)).IsNotNull();
            Condition.Requires(categoryRepository, nameof(categoryRepository)).IsNotNull();
            Condition.Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository)).IsNotNull();
            Condition.Requires(fileManager, nameof(fileManager)).IsNotNull();
            Condition.Requires(gpsManager, nameof(gpsManager)).IsNotNull();
            Condition.Requires(mediaManager, nameof(mediaManager)).IsNotNull();
            Condition.Requires(imageCompressor, nameof(imageCompressor)).IsNotNull();
            Condition.Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo)).IsNotNull();
            Condition.Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo)).IsNotNull();

            // Fazendo as validações de serial number para não ocorrer nulo
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(configuration, nameof(configuration))
                .Evaluate(configuration.PresetSerialNumber == null || configuration.PresetSerialNumber.VariableName == null);

            // Buscando dados do evento
            var evento = await Task.Run(() => eventRepository.GetEvent(uiEvent));

            // Buscando dados da instance se houver
            if (evento.UiInstance != Guid.Empty)
            {
                // GetInstance runs on the current thread here, without Task.Run, so it blocks
                // until the repository returns. The manager is then built with the instance's
                // IdModelRev, its UiInstance and the event's UiEvent. The cache is passed
                // alongside, but the revision id comes from the instance record.
                var instance = instanceRepository.GetInstance(evento.UiInstance);

                // Inicializando o configurador
                return new WorkflowManager(
                    configuration,
                    deserializerFactory,
                    formula,
                    userRepository,
                    centerRepository,
                    workflowCacheData,
                    instanceRepository,
                    instanceStepRepository,
                    instanceVariableRepository,
                    eventObjectRepository,
                    userListValuesRepository,
                    userListFieldsRepository,
                    instanceUserListChangeRepository,
                    productRevisionRepository,
                    customerRevisionRepository,
                    listRepository,
                    categoryRepository,
                    userListSearcherItemRepository,
                    fileManager,
                    gpsManager,
                    mediaManager,
                    imageCompressor,
                    clientTimeZoneInfo,
                    engineTimeZoneInfo,
                    instance.IdModelRev,
                    instance.UiInstance,
                    evento.UiEvent,
                    idUser,
                    idCenter
                );
            }

            // Inicializando o configurador
            return new WorkflowManager(
                configuration,
                deserializerFactory,
                formula,
                userRepository,
                centerRepository,
                workflowCacheData,
                instanceRepository,
                instanceStepRepository,
                instanceVariableRepository,
                eventObjectRepository,
                userListValuesRepository,
                userListFieldsRepository,
                instanceUserListChangeRepository,
                productRevisionRepository,
                customerRevisionRepository,
                listRepository,
                categoryRepository,
                userListSearcherItemRepository,
                fileManager,
                gpsManager,
                mediaManager,
                imageCompressor,
                clientTimeZoneInfo,
                engineTimeZoneInfo,
                workflowCacheData.ModelRevisionId,
                evento.UiEvent,
                idUser,
                idCenter
            );
        }

        #endregion
    }
}
