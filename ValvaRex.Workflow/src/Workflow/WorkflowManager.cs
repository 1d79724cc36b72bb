/*
 * Sets up one workflow session and hands out its first step state. The manager works out which
 * model revision, instance and optional event it is working on, then loads the user, the center
 * and the describers. From these it builds a model session and a step navigator, and finally
 * returns the entry step state. The constructors only validate and store dependencies and ids.
 * InitializeAsync must run first, and it picks one of six Initialize methods based on four things:
 * whether the instance already exists, whether it has user-list changes, whether an event id was
 * given, and whether event objects were passed. Describers come either from repositories or from a
 * supplied WorkflowCacheData, and InitializeAsync returns a fresh WorkflowCacheData so another
 * manager can skip those loads. GetEntryStepAsync may then be called once; it opens a transaction
 * on the model session and builds the state from the navigator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.State;

namespace ValvaRex.Workflow.Workflow {
  /// <summary>
  /// Every public member except the constructors assumes InitializeAsync has finished; the getters
  /// and GetEntryStepAsync check _IsInitialized and throw if it is false. The fields fall into
  /// three groups. The first is dependencies fixed at construction. The second is the ids that
  /// select the instance, the event and the model revision. The third is the session objects (user,
  /// center, describers, agenda items, model session, navigator), which one initialization path
  /// fills in.
  /// </summary>
  internal class WorkflowManager : IWorkflowManager {
    #region IWorkflowManager members

    /// <summary>
    /// Throws through Conditions before initialization. The value starts as the constructor
    /// argument, and stays 0 for the uiInstance-only constructors. For an existing instance,
    /// InitializeAsync overwrites it with the instance's own IdModelRev, so after initialization it
    /// reports the revision actually in use.
    /// </summary>
    public long IdModelRevision {
      get {
        Condition.Requires(this._IsInitialized).IsTrue();
        return this._IdModelRevision;
      }
    }

    /// <summary>
    /// This id is either generated in the constructor with Guid.NewGuid or supplied by the caller.
    /// It keys the instance lookup, the instance steps and variables, the user-list changes and the
    /// local pictures folder.
    /// </summary>
    public Guid UiInstance {
      get {
        Condition.Requires(this._IsInitialized).IsTrue();
        return this._UiInstance;
      }
    }

    /// <summary>
    /// Null unless one of the event-taking constructors was used. A non-null value sends
    /// InitializeAsync down the agenda paths, which load event objects from the repository by this
    /// id.
    /// </summary>
    public Guid? UiEvent {
      get {
        Condition.Requires(this._IsInitialized).IsTrue();
        return this._UiEvent;
      }
    }

    /// <summary>
    /// Unlike the other getters, this one raises InvalidOperationException directly rather than
    /// through Conditions. The value is true when at least one loaded variable describer implements
    /// IGpsVariableDescriber, and it is computed once at the end of InitializeAsync.
    /// </summary>
    public bool HasGPSObject {
      get {
        if (!this._IsInitialized) {
          throw new InvalidOperationException($"WorkflowManager not initialized");
        }
        return this._HasGPSObject;
      }
    }

    #endregion

    #region Constructoras

    /// <summary>
    /// Repository-backed constructor for a new instance of a given model revision. The four model
    /// repositories are stored so InitializeDescribers can load describers from them, and the
    /// instance id is freshly generated. Every reference argument must be non-null; Conditions
    /// throws on the first null one, before any field is assigned.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           IModelRepository modelRepository,
                           IModelRevisionRepository modelRevisionRepository,
                           IModelStepRepository modelStepRepository,
                           IModelVariableRepository modelVariableRepository,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           long modelRevision,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(modelRepository).IsNotNull();
      Condition.Requires(modelRevisionRepository).IsNotNull();
      Condition.Requires(modelStepRepository).IsNotNull();
      Condition.Requires(modelVariableRepository).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      // The configuration is stored by reference, not copied, so filling in PresetSerialNumber
      // here, and replacing it later in InitializeAgendaItems, is visible through the caller's
      // reference as well.
      this._Configuration = configuration;
      // Replacing null with a PresetSerialNumber whose two parts are null lets
      // InitializeAgendaItems read SerialNumberPresetValue without first checking
      // PresetSerialNumber itself.
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._ModelRepository = modelRepository;
      this._ModelRevisionRepository = modelRevisionRepository;
      this._ModelStepRepository = modelStepRepository;
      this._ModelVariableRepository = modelVariableRepository;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      // This is the revision InitializeDescribers loads when no cache was supplied, unless the
      // instance lookup in InitializeAsync finds a stored instance and replaces it.
      this._IdModelRevision = modelRevision;
      // A freshly generated random id will not match a stored instance in practice, so with this
      // constructor InitializeAsync takes the new-instance branch.
      this._UiInstance = Guid.NewGuid();
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Cache-backed version of the first constructor. It takes a WorkflowCacheData in place of the
    /// four model repositories, so InitializeDescribers copies the describers from the cache and
    /// makes no model-repository call. The model-repository fields stay null.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           WorkflowCacheData workflowCacheData,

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
                           TimeZoneInfo engineTimeZoneInfo, 

                           long modelRevision,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(workflowCacheData).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      // A non-null cache is what makes InitializeDescribers skip repository loading altogether.
      this._WorkflowCacheData = workflowCacheData;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      // When a cache is present, the describers come from the cache whatever this id is; the id is
      // still stored and reported through IdModelRevision.
      this._IdModelRevision = modelRevision;
      this._UiInstance = Guid.NewGuid();
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Constructor for a caller-chosen instance id with no model revision. _IdModelRevision stays 0
    /// until InitializeAsync finds the stored instance and copies its IdModelRev; without a stored
    /// instance, the revision loaded by InitializeDescribers is the one with id 0.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           IModelRepository modelRepository,
                           IModelRevisionRepository modelRevisionRepository,
                           IModelStepRepository modelStepRepository,
                           IModelVariableRepository modelVariableRepository,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           Guid uiInstance,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(modelRepository).IsNotNull();
      Condition.Requires(modelRevisionRepository).IsNotNull();
      Condition.Requires(modelStepRepository).IsNotNull();
      Condition.Requires(modelVariableRepository).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._ModelRepository = modelRepository;
      this._ModelRevisionRepository = modelRevisionRepository;
      this._ModelStepRepository = modelStepRepository;
      this._ModelVariableRepository = modelVariableRepository;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      // The caller's id is what InitializeAsync looks up; when it matches a stored instance, one
      // of the edit paths runs and the pictures folder is named after this id.
      this._UiInstance = uiInstance;
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Cache-backed constructor for a caller-chosen instance id. The describers come from the
    /// cache, so the revision id, left at 0 here, is used only if a stored instance overwrites it
    /// for IdModelRevision.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           WorkflowCacheData workflowCacheData,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           Guid uiInstance,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(workflowCacheData).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._WorkflowCacheData = workflowCacheData;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      this._UiInstance = uiInstance;
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Repository-backed constructor for a new instance started from an event. The revision is
    /// given, the instance id is generated, and the event id is stored so InitializeAsync loads
    /// that event's objects.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           IModelRepository modelRepository,
                           IModelRevisionRepository modelRevisionRepository,
                           IModelStepRepository modelStepRepository,
                           IModelVariableRepository modelVariableRepository,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           long modelRevision,
                           Guid uiEvent,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(modelRepository).IsNotNull();
      Condition.Requires(modelRevisionRepository).IsNotNull();
      Condition.Requires(modelStepRepository).IsNotNull();
      Condition.Requires(modelVariableRepository).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._ModelRepository = modelRepository;
      this._ModelRevisionRepository = modelRevisionRepository;
      this._ModelStepRepository = modelStepRepository;
      this._ModelVariableRepository = modelVariableRepository;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      this._IdModelRevision = modelRevision;
      this._UiInstance = Guid.NewGuid();
      // Setting uiEvent makes UiEvent non-null. Combined with the generated instance id, this
      // leads InitializeAsync to InitializeNewAgenda.
      this._UiEvent = uiEvent;
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Cache-backed version of the new-from-event constructor. The describers come from the cache,
    /// while the event objects are still loaded from the event repository by uiEvent.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           WorkflowCacheData workflowCacheData,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           long modelRevision,
                           Guid uiEvent,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(workflowCacheData).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._WorkflowCacheData = workflowCacheData;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      this._IdModelRevision = modelRevision;
      this._UiInstance = Guid.NewGuid();
      this._UiEvent = uiEvent;
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Repository-backed constructor with all three ids. For example, a stored instance id together
    /// with an event id leads to InitializeEditAgenda, or to InitializeEditAgendaUserListChanges
    /// when that instance has user-list changes.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           IModelRepository modelRepository,
                           IModelRevisionRepository modelRevisionRepository,
                           IModelStepRepository modelStepRepository,
                           IModelVariableRepository modelVariableRepository,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           long modelRevision,
                           Guid uiInstance,
                           Guid uiEvent,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(modelRepository).IsNotNull();
      Condition.Requires(modelRevisionRepository).IsNotNull();
      Condition.Requires(modelStepRepository).IsNotNull();
      Condition.Requires(modelVariableRepository).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._ModelRepository = modelRepository;
      this._ModelRevisionRepository = modelRevisionRepository;
      this._ModelStepRepository = modelStepRepository;
      this._ModelVariableRepository = modelVariableRepository;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      // For a stored instance this revision is overwritten in InitializeAsync by the instance's
      // IdModelRev; it is loaded only when the id matches no instance.
      this._IdModelRevision = modelRevision;
      this._UiInstance = uiInstance;
      this._UiEvent = uiEvent;
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    /// <summary>
    /// Cache-backed constructor with all three ids. It combines cached describers with the same
    /// instance and event branching as the repository version.
    /// </summary>
    public WorkflowManager(WorkflowConfiguration configuration,
                           IDeserializerFactory deserializerFactory,
                           IFormula formula,

                           IUserRepository userRepository,
                           ICenterRepository centerRepository,

                           WorkflowCacheData workflowCacheData,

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
                           TimeZoneInfo engineTimeZoneInfo,

                           long modelRevision,
                           Guid uiInstance,
                           Guid uiEvent,
                           long idUser,
                           long idCenter) {
      Condition.Requires(configuration).IsNotNull();
      Condition.Requires(deserializerFactory).IsNotNull();
      Condition.Requires(formula).IsNotNull();

      Condition.Requires(userRepository).IsNotNull();
      Condition.Requires(centerRepository).IsNotNull();

      Condition.Requires(workflowCacheData).IsNotNull();

      Condition.Requires(instanceRepository).IsNotNull();
      Condition.Requires(instanceStepRepository).IsNotNull();
      Condition.Requires(instanceVariableRepository).IsNotNull();

      Condition.Requires(eventObjectRepository).IsNotNull();

      Condition.Requires(userListValuesRepository).IsNotNull();
      Condition.Requires(userListFieldsRepository).IsNotNull();
      Condition.Requires(instanceUserListChangeRepository).IsNotNull();

      Condition.Requires(productRevisionRepository).IsNotNull();
      Condition.Requires(customerRevisionRepository).IsNotNull();
      Condition.Requires(listRepository).IsNotNull();
      Condition.Requires(categoryRepository).IsNotNull();
      Condition.Requires(userListSearcherItemRepository).IsNotNull();

      Condition.Requires(fileManager).IsNotNull();
      Condition.Requires(gpsManager).IsNotNull();
      Condition.Requires(mediaManager).IsNotNull();
      Condition.Requires(imageCompressor).IsNotNull();

      Condition.Requires(clientTimeZoneInfo).IsNotNull();
      Condition.Requires(engineTimeZoneInfo).IsNotNull();

      this._Configuration = configuration;
      if (this._Configuration.PresetSerialNumber == null) {
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(null, null);
      }

      this._DeserializerFactory = deserializerFactory;
      this._Formula = formula;

      this._UserRepository = userRepository;
      this._CenterRepository = centerRepository;

      this._WorkflowCacheData = workflowCacheData;

      this._InstanceRepository = instanceRepository;
      this._InstanceStepRepository = instanceStepRepository;
      this._InstanceVariableRepository = instanceVariableRepository;
      this._EventObjectRepository = eventObjectRepository;

      this._UserListValuesRepository = userListValuesRepository;
      this._UserListFieldsRepository = userListFieldsRepository;
      this._InstanceUserListChangeRepository = instanceUserListChangeRepository;

      this._ProductRevisionRepository = productRevisionRepository;
      this._CustomerRevisionRepository = customerRevisionRepository;
      this._ListRepository = listRepository;
      this._CategoryRepository = categoryRepository;
      this._UserListSearcherItemRepository = userListSearcherItemRepository;

      this._FileManager = fileManager;
      this._GpsManager = gpsManager;
      this._MediaManager = mediaManager;
      this._ImageCompressor = imageCompressor;

      this._ClientTimeZoneInfo = clientTimeZoneInfo;
      this._EngineTimeZoneInfo = engineTimeZoneInfo;

      this._IdModelRevision = modelRevision;
      this._UiInstance = uiInstance;
      this._UiEvent = uiEvent;
      this._IdUser = idUser;
      this._IdCenter = idCenter;
    }

    #endregion

    /// <summary>
    /// Casting null selects the overload that takes event objects. With null, isPassedVariables is
    /// false on every branch, so agenda items are built only when an event id makes InitializeAsync
    /// load them from the repository.
    /// </summary>
    public async Task<WorkflowCacheData> InitializeAsync() {
      return await this.InitializeAsync(null as IEnumerable<IEventObject>);
    }

    /// <summary>
    /// The order of steps matters: user and center are loaded first, then the instance lookup that
    /// may replace _IdModelRevision, then the describers, because every Initialize method below
    /// builds its model and navigator from them. Example: for a stored instance with no user-list
    /// changes, no event id, and three event objects passed in, the method builds agenda items from
    /// those objects and then calls InitializeEdit(instance, true).
    /// </summary>
    public async Task<WorkflowCacheData> InitializeAsync(IEnumerable<IEventObject> eventObjects) {
      /* Inicializa la lista de elementos de agenda */
      this._AgendaItems = Enumerable.Empty<IAgendaItem>();

      // The repositories are called synchronously through Task.Run, the pattern this class uses
      // for every repository call, so the loads run on the thread pool.
      this._CurrentUser = await Task.Run(() => this._UserRepository.GetUser(this._IdUser));

      this._CurrentCenter = await Task.Run(() => this._CenterRepository.GetCenter(this._IdCenter));

      // A null result means no stored instance has this id, which selects the new-instance
      // branches below.
      var instance = await Task.Run(() => this._InstanceRepository.GetInstance(this._UiInstance));
      var isEdit = instance != null;
      if (isEdit) {
        // This has to happen before InitializeDescribers, which loads the revision by
        // _IdModelRevision when there is no cache. An edit therefore uses the revision the
        // instance was stored with, whatever the constructor received.
        this._IdModelRevision = instance.IdModelRev;
      }

      await this.InitializeDescribers();

      // UiEvent being set is the only test for agenda mode; the eventObjects argument plays no
      // part in this choice.
      var isFromAgenda = this._UiEvent != null;
      if (isEdit) {
        // Only stored instances are checked for user-list changes. When any exist, the
        // eventObjects argument is ignored, and the agenda variant loads its own event objects
        // through the event repository.
        var isEditUserListChanges = await Task.Run(() => this._InstanceUserListChangeRepository.ExistChanges(instance.UiInstance));
        if (isEditUserListChanges) {
          if (isFromAgenda) {
            await this.InitializeEditAgendaUserListChanges(instance);
          }
          else {
            await this.InitializeEditUserListChanges(instance);
          }
        }
        else {
          if (isFromAgenda) {
            await this.InitializeEditAgenda(instance);
          }
          else {
            // On this branch the caller's event objects, if any, become agenda items and are
            // handed to the navigator.
            var isPassedVariables = eventObjects != null;
            if (isPassedVariables) {
              // The agenda items are built before InitializeEdit so that it can pass _AgendaItems
              // to the StepNavigator overload that accepts them.
              await this.InitializeAgendaItems(eventObjects);
            }
            await this.InitializeEdit(instance, isPassedVariables);
          }
        }
      }
      else {
        if (isFromAgenda) {
          await this.InitializeNewAgenda();
        }
        else {
          // The agenda items are built before the navigator for the same reason as on the edit
          // branch. With null, _AgendaItems stays empty and the navigator overload without agenda
          // items is used.
          var isPassedVariables = eventObjects != null;
          if (isPassedVariables) {
            await this.InitializeAgendaItems(eventObjects);
          }
          await this.InitializeNew(isPassedVariables);
        }
      }

      // The flag is set only after the chosen path completes. An exception leaves it false, and
      // the getters and GetEntryStepAsync keep refusing.
      this._IsInitialized = true;
      // The check runs over the describers actually in use, whether they were loaded or cached, so
      // a cached manager reports the same value as the manager that built the cache.
      this._HasGPSObject = this._VariableDescribers.Any(r => r is IGpsVariableDescriber);

      // Packs the model, step and variable describers just used so that a cache-backed constructor
      // can reuse them without any model-repository calls.
      return new WorkflowCacheData(this._ModelDescriber, this._StepDescribers, this._VariableDescribers);
    }

    /// <summary>
    /// Fills the three describer fields from one of two sources. With no cache it loads the
    /// revision, then the model of that revision, then the revision's steps and variables, building
    /// one describer per row. With a cache it copies the cached references.
    /// </summary>
    private async Task InitializeDescribers() {
      if (this._WorkflowCacheData == null) {
        /* Carga la revisión de modelo */
        var modelRevision = await Task.Run(() => this._ModelRevisionRepository.GetModelRevision(this._IdModelRevision));
        // Throws through Conditions when the repository returns null for this revision id, so
        // initialization stops before any model is built.
        Condition.Requires(modelRevision).IsNotNull();

        /* Carga el modelo */
        var model = await Task.Run(() => this._ModelRepository.GetModel(modelRevision.IdModel));
        Condition.Requires(model).IsNotNull();
        // The describer takes the model id and title from the model row, and the revision id and
        // entry step id from the revision row.
        this._ModelDescriber = new ModelDescriber(model.IdModel, modelRevision.IdModelRev, modelRevision.IdStepEntry, model.DsTitle);

        /* Carga los describers de pasos */
        var modelSteps = await Task.Run(() => this._ModelStepRepository.GetSteps(modelRevision.IdModelRev));
        var stepDescribers = new List<IStepBaseDescriber>();
        foreach (var modelStep in modelSteps) {
          // A new builder is made for each step, and the describers keep the order in which the
          // repository returned the steps.
          stepDescribers.Add(new StepBaseDescriberBuilder(this._DeserializerFactory).Create(modelStep));
        }
        this._StepDescribers = stepDescribers;

        /* Carga los describers de variables */
        var modelVariables = await Task.Run(() => this._ModelVariableRepository.GetVariables(modelRevision.IdModelRev));
        var variableDescribers = new List<IVariableDescriber>();
        foreach (var modelVariable in modelVariables) {
          // Variable builders also receive the product, customer, list and category repositories
          // together with _IdCenter, and each variable row gets its own builder.
          variableDescribers.Add(new VariableDescriberBuilder(this._DeserializerFactory, this._ProductRevisionRepository, this._CustomerRevisionRepository, this._ListRepository, this._CategoryRepository, this._IdCenter).Create(modelVariable));
        }
        this._VariableDescribers = variableDescribers;
      }
      else {
        // The cached sequences are assigned by reference, so this manager shares the same
        // describer objects with the cache and with any other manager using it.
        this._ModelDescriber = this._WorkflowCacheData.ModelDescriber;
        this._StepDescribers = this._WorkflowCacheData.StepDescribers;
        this._VariableDescribers = this._WorkflowCacheData.VariableDescribers;
      }
    }

    /// <summary>
    /// Builds a model for a new instance, wraps it in a model session and creates the navigator.
    /// The flag passed to ModelBuilder is false, whereas the agenda paths pass true.
    /// </summary>
    private async Task InitializeNew(bool isPassedVariables) {
      /* Construye el modelo */
      var model = await new ModelBuilder(this._ModelDescriber, this._StepDescribers, this._VariableDescribers, false, this._DeserializerFactory).CreateNewModelAsync(this._UiInstance);

      /* Crea la sesión del modelo */
      this._ModelSession = new ModelSession(model, this._DeserializerFactory);

      /* Crea el navegador */
      if (isPassedVariables) {
        this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, this._AgendaItems, this._Formula);
      }
      else {
        this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, this._Formula);
      }
    }

    /// <summary>
    /// New-instance path for an event. It loads the event objects, turns them into agenda items,
    /// builds a new model with the agenda flag set to true, and gives the navigator those agenda
    /// items. _UiEvent.Value is read without a check because InitializeAsync calls this only when
    /// UiEvent is non-null.
    /// </summary>
    private async Task InitializeNewAgenda() {
      /* Carga los eventos */
      var eventObjects = await Task.Run(() => this._EventObjectRepository.GetEventObjects(this._UiEvent.Value));

      /* Crea los elementos de agenda */
      await this.InitializeAgendaItems(eventObjects);

      /* Construye el modelo */
      var model = await new ModelBuilder(this._ModelDescriber, this._StepDescribers, this._VariableDescribers, true, this._DeserializerFactory).CreateNewModelAsync(this._UiInstance);

      /* Crea la sesión del modelo */
      this._ModelSession = new ModelSession(model, this._DeserializerFactory);

      /* Crea el navegador */
      this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, this._AgendaItems, this._Formula);
    }

    /// <summary>
    /// Edit path without an event or user-list changes. It loads the stored steps and variables by
    /// _UiInstance, makes sure their pictures exist locally, rebuilds the model from them, and
    /// creates a navigator that also receives the instance and its steps.
    /// </summary>
    private async Task InitializeEdit(IInstance instance, bool isPassedVariables) {
      /* Carga los pasos de instancia */
      var instanceSteps = await Task.Run(() => this._InstanceStepRepository.GetSteps(this._UiInstance));

      /* Carga las variables de instancia */
      var instanceVariables = await Task.Run(() => this._InstanceVariableRepository.GetInstanceVariables(this._UiInstance));

      // Aseguro que las imágenes estén en la carpeta local de la instancia
      await this.SavePictures(instanceVariables);

      /* Construye el modelo */
      var model = await new ModelBuilder(this._ModelDescriber, this._StepDescribers, this._VariableDescribers, false, this._DeserializerFactory).CreateEditModelAsync(instance, instanceSteps, instanceVariables);

      /* Crea la sesión del modelo */
      this._ModelSession = new ModelSession(model, this._DeserializerFactory);

      /* Crea el navegador */
      if (isPassedVariables) {
        // The navigator gets _AgendaItems only when the caller passed event objects; otherwise the
        // overload without them is used.
        this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, instance, instanceSteps, this._AgendaItems, this._Formula);
      }
      else {
        this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, instance, instanceSteps, this._Formula);
      }
    }

    /// <summary>
    /// Edit path for an event. The same event objects are used twice: InitializeAgendaItems turns
    /// them into agenda items, and CreateEditModelAsync receives them directly alongside the stored
    /// steps and variables.
    /// </summary>
    private async Task InitializeEditAgenda(IInstance instance) {
      /* Carga los pasos de instancia */
      var instanceSteps = await Task.Run(() => this._InstanceStepRepository.GetSteps(this._UiInstance));

      /* Carga las variables de instancia */
      var instanceVariables = await Task.Run(() => this._InstanceVariableRepository.GetInstanceVariables(this._UiInstance));

      /* Carga los eventos */
      var eventObjects = await Task.Run(() => this._EventObjectRepository.GetEventObjects(this._UiEvent.Value));

      // Aseguro que las imágenes estén en la carpeta local de la instancia
      await this.SavePictures(instanceVariables);

      /* Crea los elementos de agenda */
      await this.InitializeAgendaItems(eventObjects);

      /* Construye el modelo */
      var model = await new ModelBuilder(this._ModelDescriber, this._StepDescribers, this._VariableDescribers, true, this._DeserializerFactory).CreateEditModelAsync(instance, instanceSteps, instanceVariables, eventObjects);

      /* Crea la sesión del modelo */
      this._ModelSession = new ModelSession(model, this._DeserializerFactory);

      /* Crea el navegador */
      this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, instance, instanceSteps, this._AgendaItems, this._Formula);
    }

    /// <summary>
    /// Edit path for an instance with recorded user-list changes. Besides the steps and variables,
    /// it loads the changes and the field definitions of every list they touch, and passes both to
    /// CreateEditModelAsync. No agenda items reach the navigator here.
    /// </summary>
    private async Task InitializeEditUserListChanges(IInstance instance) {
      /* Carga los pasos de instancia */
      var instanceSteps = await Task.Run(() => this._InstanceStepRepository.GetSteps(this._UiInstance));

      /* Carga las variables de instancia */
      var instanceVariables = await Task.Run(() => this._InstanceVariableRepository.GetInstanceVariables(this._UiInstance));

      /* Carga los cambios en listas de usuario */
      var userListChanges = await Task.Run(() => this._InstanceUserListChangeRepository.GetInstanceUsersListsChanges(this._UiInstance));

      // Aseguro que las imágenes estén en la carpeta local de la instancia
      await this.SavePictures(instanceVariables);

      /* Carga los campos de lista de usuario */
      var userListFields = new List<IUserListField>();
      // Each list id is fetched only once. For example, changes on lists A, A and B lead to two
      // repository calls, for A and then B.
      foreach(var uiList in userListChanges.Select(c => c.UiList).Distinct()) {
        // The calls are awaited one after another, so the fields of all the lists end up in one
        // flat list, in the order each list id first appears.
        userListFields.AddRange(await Task.Run(() => this._UserListFieldsRepository.GetUserListFields(uiList)));
      }

      /* Construye el modelo */
      var model = await new ModelBuilder(this._ModelDescriber, this._StepDescribers, this._VariableDescribers, false, this._DeserializerFactory).CreateEditModelAsync(instance, instanceSteps, instanceVariables, userListChanges, userListFields);

      /* Crea la sesión del modelo */
      this._ModelSession = new ModelSession(model, this._DeserializerFactory);

      /* Crea el navegador */
      this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, instance, instanceSteps, this._Formula);
    }

    /// <summary>
    /// Edit path for an instance that has both an event and user-list changes. It combines the
    /// loads of the two paths above and passes everything to CreateEditModelAsync with the agenda
    /// flag set to true.
    /// </summary>
    private async Task InitializeEditAgendaUserListChanges(IInstance instance) {
      /* Carga los pasos de instancia */
      var instanceSteps = await Task.Run(() => this._InstanceStepRepository.GetSteps(this._UiInstance));

      /* Carga las variables de instancia */
      var instanceVariables = await Task.Run(() => this._InstanceVariableRepository.GetInstanceVariables(this._UiInstance));

      /* Carga los eventos */
      var eventObjects = await Task.Run(() => this._EventObjectRepository.GetEventObjects(this._UiEvent.Value));

      /* Carga los cambios en listas de usuario */
      var userListChanges = await Task.Run(() => this._InstanceUserListChangeRepository.GetInstanceUsersListsChanges(this._UiInstance));

      // Aseguro que las imágenes estén en la carpeta local de la instancia
      await this.SavePictures(instanceVariables);

      /* Crea los elementos de agenda */
      await this.InitializeAgendaItems(eventObjects);

      /* Carga los campos de lista de usuario */
      var userListFields = new List<IUserListField>();
      // The same de-duplication as in InitializeEditUserListChanges: one GetUserListFields call
      // per distinct list id.
      foreach (var uiList in userListChanges.Select(c => c.UiList).Distinct()) {
        userListFields.AddRange(await Task.Run(() => this._UserListFieldsRepository.GetUserListFields(uiList)));
      }

      /* Construye el modelo */
      var model = await new ModelBuilder(this._ModelDescriber, this._StepDescribers, this._VariableDescribers, true, this._DeserializerFactory).CreateEditModelAsync(instance, instanceSteps, instanceVariables, eventObjects, userListChanges, userListFields);

      /* Crea la sesión del modelo */
      this._ModelSession = new ModelSession(model, this._DeserializerFactory);

      /* Crea el navegador */
      this._Navigator = new StepNavigator(this._CurrentUser, this._CurrentCenter, this._ModelSession, this._StepDescribers, this._VariableDescribers, instance, instanceSteps, this._AgendaItems, this._Formula);
    }

    /// <summary>
    /// Turns event objects into agenda items and, when a preset serial number value is configured,
    /// records which variable holds it. The result replaces _AgendaItems entirely.
    /// </summary>
    private async Task InitializeAgendaItems(IEnumerable<IEventObject> eventObjects) {
      var agendaItems = new List<IAgendaItem>();
      // The anonymous-type key compares by value, so events with equal PrIndex and CdName share
      // one group. For example, (0,"A"), (0,"A") and (1,"A") give two groups.
      foreach (var group in eventObjects.GroupBy(e => new { Index = e.PrIndex, Name = e.CdName })) {
        // The group is matched to the first variable describer with the same name. A group with no
        // matching describer is skipped and produces no agenda item.
        var variableDescriber = this._VariableDescribers.FirstOrDefault(v => v.Name == group.Key.Name);
        if (variableDescriber != null) {
          // Each describer supplies its own agenda item builder, and the groups are awaited one at
          // a time, so the agenda items keep the order of the groups.
          agendaItems.Add(await variableDescriber.GetAgendaItemBuilder().CreateAsync(group));
        }
      }
      this._AgendaItems = agendaItems;

      // This is skipped when the preset value is null, which includes the empty preset that the
      // constructors create.
      if (this._Configuration.PresetSerialNumber.SerialNumberPresetValue != null) {
        // Compares each serial-number item's Value.Value with the preset value using ==; the first
        // match in agenda order is taken.
        var serialNumberAgendaItem = this._AgendaItems.Where(a => a is ISerialNumberAgendaItem && ((ISerialNumberAgendaItem)a).Value.Value == this._Configuration.PresetSerialNumber.SerialNumberPresetValue).FirstOrDefault();
        // The preset is rebuilt with the matching item's variable name and the unchanged value,
        // and written into the shared configuration that StateBuilder later receives.
        this._Configuration.PresetSerialNumber = new PresetSerialNumber(serialNumberAgendaItem.VariableDescriber.Name, this._Configuration.PresetSerialNumber.SerialNumberPresetValue);
      }
    }

    /// <summary>
    /// Makes sure the instance's picture folder exists, then writes one PNG file per variable that
    /// carries image bytes, leaving any file already present untouched.
    /// </summary>
    private async Task SavePictures(IEnumerable<IInstanceVariable> instanceVariables) {
      // Each instance gets its own subfolder, named after its id, under the ValvaRex pictures
      // directory.
      var instancePicturesFolder = Path.Combine(this._FileManager.ValvaRexPicturesDirectoryName, this._UiInstance.ToString());
      if (!await this._FileManager.CheckFolderExistingLocalAsync(instancePicturesFolder)) {
        await this._FileManager.CreateFolderAsync(instancePicturesFolder);
      }

      // Only variables with a non-null ImValue produce a file; all the others are ignored.
      foreach (var pictureVariable in instanceVariables.Where(v => v.ImValue != null)) {
        // For example, IdStep 3, IdVariable 12 and PrIndex 0 give the file name "3-12-0.png", so
        // each indexed value of a variable gets a separate file.
        var pictureName = $"{pictureVariable.IdStep}-{pictureVariable.IdVariable}-{pictureVariable.PrIndex}.png";
        // An existing local file is kept as it is, so a picture already on the device takes
        // precedence over the stored bytes.
        if (!await this._FileManager.CheckFileExistingLocalAsync(instancePicturesFolder, pictureName)) {
          await this._FileManager.SaveFileAsync(instancePicturesFolder, pictureName, pictureVariable.ImValue);
        }
      }
    }

    /// <summary>
    /// Builds the state of the entry step from the navigator. It may run only after InitializeAsync
    /// and only once per manager.
    /// </summary>
    public async Task<IStepStateBase> GetEntryStepAsync() {
      // WithExceptionOnFailure makes these guards throw InvalidOperationException, the same type
      // HasGPSObject raises.
      Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(this._IsInitialized).IsTrue();
      Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(this._EntryStepGot).IsFalse();

      // The transaction is opened before StateBuilder runs, so state creation takes place within
      // it.
      this._ModelSession.BeginTransaction();
      // StateBuilder receives the configuration with its possibly updated preset serial number,
      // the user-list and lookup repositories, the loaded user, center and agenda items, the media
      // services, and both time zones; the state itself comes from the navigator.
      var state = await new StateBuilder(this._Configuration, this._ModelSession,
                                         this._Formula,
                                         this._DeserializerFactory,
                                         this._UserListValuesRepository, this._UserListFieldsRepository,

                                         this._CustomerRevisionRepository, this._ProductRevisionRepository,
                                         this._CategoryRepository, this._ListRepository,
                                         this._UserListSearcherItemRepository,

                                         this._CurrentUser, this._CurrentCenter, this._AgendaItems,
                                         this._FileManager, this._GpsManager, this._MediaManager,
                                         this._ImageCompressor, this._InstanceVariableRepository,
                                         this._ClientTimeZoneInfo, this._EngineTimeZoneInfo).CreateStateAsync(this._Navigator);

      // The flag is set only after CreateStateAsync returns, so an exception during state creation
      // leaves it false.
      this._EntryStepGot = true;

      return state;
    }

    /// <summary>
    /// Shared with the caller; its PresetSerialNumber may be replaced in the constructors and in
    /// InitializeAgendaItems.
    /// </summary>
    private readonly WorkflowConfiguration _Configuration;

    /* Repositorios */
    private readonly IUserRepository _UserRepository;
    private readonly ICenterRepository _CenterRepository;
    /// <summary>
    /// Null when a cache-backed constructor was used; read only in InitializeDescribers, and only
    /// when no cache is present.
    /// </summary>
    private readonly IModelRepository _ModelRepository;
    private readonly IModelRevisionRepository _ModelRevisionRepository;
    private readonly IModelStepRepository _ModelStepRepository;
    private readonly IModelVariableRepository _ModelVariableRepository;
    /// <summary>
    /// Non-null only in the cache-backed constructors, and its presence decides where
    /// InitializeDescribers gets the describers from.
    /// </summary>
    private readonly WorkflowCacheData _WorkflowCacheData;

    private readonly IInstanceRepository _InstanceRepository;
    private readonly IInstanceStepRepository _InstanceStepRepository;
    private readonly IInstanceVariableRepository _InstanceVariableRepository;
    private readonly IEventObjectRepository _EventObjectRepository;

    private readonly IUserListValuesRepository _UserListValuesRepository;
    private readonly IUserListFieldsRepository _UserListFieldsRepository;
    private readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;
    private readonly IInstanceUserListChangeRepository _InstanceUserListChangeRepository;

    private readonly IProductRevisionRepository _ProductRevisionRepository;
    private readonly IEntityRevisionRepository _CustomerRevisionRepository;
    private readonly IListRepository _ListRepository;
    private readonly ICategoryRepository _CategoryRepository;

    /* Objetos de contexto */
    private long _IdModelRevision;
    /// <summary>
    /// Readonly, so the identity of the instance being worked on cannot change once constructed.
    /// </summary>
    private readonly Guid _UiInstance;
    /// <summary>
    /// Readonly and nullable: null means no event, and the agenda paths read .Value only when it is
    /// set.
    /// </summary>
    private readonly Guid? _UiEvent;
    private readonly long _IdCenter;
    private readonly long _IdUser;

    /// <summary>
    /// Loaded by id in InitializeAsync and passed to the navigator and to StateBuilder.
    /// </summary>
    private IUser _CurrentUser;
    private ICenter _CurrentCenter;

    /* Describers */
    private readonly IDeserializerFactory _DeserializerFactory;
    /// <summary>
    /// Set by InitializeDescribers, either from repository rows or from the cache, and returned
    /// inside the new WorkflowCacheData.
    /// </summary>
    private IModelDescriber _ModelDescriber;
    private IEnumerable<IStepBaseDescriber> _StepDescribers;
    /// <summary>
    /// Searched by name in InitializeAgendaItems and by type for HasGPSObject.
    /// </summary>
    private IEnumerable<IVariableDescriber> _VariableDescribers;

    /// <summary>
    /// Empty at the start of InitializeAsync and replaced only by InitializeAgendaItems; it reaches
    /// the navigator on some paths and always reaches StateBuilder.
    /// </summary>
    private IEnumerable<IAgendaItem> _AgendaItems;

    /* Formula */
    private readonly IFormula _Formula;

    /* Servicios */
    private IFileManager _FileManager;
    private ITDoxGps _GpsManager;
    private IMediaManager _MediaManager;
    private IImageCompressor _ImageCompressor;

    /* Otros */
    private IStepNavigator _Navigator;
    /// <summary>
    /// Created by exactly one Initialize method. GetEntryStepAsync opens its transaction and hands
    /// it to StateBuilder.
    /// </summary>
    private IModelSession _ModelSession;

    /// <summary>
    /// These time zones are not used in this class except to be passed to StateBuilder.
    /// </summary>
    private readonly TimeZoneInfo _ClientTimeZoneInfo;
    private readonly TimeZoneInfo _EngineTimeZoneInfo;
    
    /// <summary>
    /// Checked by the public getters and by GetEntryStepAsync, and set as the last but one step of
    /// InitializeAsync.
    /// </summary>
    private bool _IsInitialized = false;
    /// <summary>
    /// Guards GetEntryStepAsync against a second call on the same manager.
    /// </summary>
    private bool _EntryStepGot = false;

    /// <summary>
    /// Set in InitializeAsync alongside _IsInitialized; the HasGPSObject getter refuses to return
    /// it before that.
    /// </summary>
    private bool _HasGPSObject = false;
  }
}
