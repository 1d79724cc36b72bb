/*
 * Opens the workflow screen for one of three cases: a new instance from a model, an agenda event,
 * or an existing instance to edit. It also guards multiuser edits with a sync and a lock. Each
 * start method checks permission rules, works out a model revision and builds a fresh set of
 * repositories and device services. It then initializes the shared WorkflowRepository.Instance
 * initializer, either from the database or from data cached per model revision. ActivityWorkflow
 * is started only after that initialization has completed, with the type of the screen to return
 * to passed as an intent extra.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Interfaces;
using TaltaTor.Core.ProfileManagement;
using TaltaTor.Core.Sync;
using ValvaRex.Base;
using ValvaRex.Forms;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Device.Workflow.Contracts.Implementations.Repositories;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.Deserializer;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.FileManager;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.GPS;
using ValvaRex.Device.Workflow.Contracts.Implementations.Services.Media;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Workflow;
using ValvaRex.Device.Workflow.Contracts.Implementations.Formula;
using ValvaRex.Device.Workflow.Caching;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Holds only static members and keeps no fields, so all state between calls lives in
    /// WorkflowRepository.Instance and App.Instance.
    /// </summary>
    public class InstanceStarter
    {

        /// <summary>
        /// Same as the full overload with no preset serial number and no variable name.
        /// </summary>
        public static async Task StartNewInstance<T>(T context, long idModel, Type redirectActivity) where T : Activity
        {
            await StartNewInstance(context, idModel, redirectActivity, null, null);
        }

        /// <summary>
        /// Starts a new instance of model idModel, optionally presetting a serial number into the
        /// variable named presetSerialNumberVariable.
        /// </summary>
        public static async Task StartNewInstance<T>(T context, long idModel, Type redirectActivity,
           string presetSerialNumber, string presetSerialNumberVariable) where T : Activity
        {
            // Permission rules are checked against the payment profile and the model before any
            // lookup or workflow setup is done.
            RulesChecker rulesChecker = new RulesChecker(App.Instance.AuthenticatedUser.PaymentProfileRules, idModel);
            rulesChecker.CheckPermissionRulesAtStartWorkflow();
            // The model's current revision is the cache key below; it is read on the thread pool
            // so the database access does not run on the UI thread.
            long idModelRevision = await Task.Run(() => Model.GetModel(idModel).IdCurrentRevision);

            // The intent is built now but started only at the end, so a failed initialization
            // never opens the workflow screen.
            var intent = new Intent(context, typeof(ActivityWorkflow));
            // The redirect target travels as the full type name string, since an intent extra
            // cannot hold a Type.
            intent.PutExtra("RedirectActivity", redirectActivity.ToString());

            // Every start creates its own repositories; nothing is reused from a previous start
            // except the cached model data.
            IInstanceRepository instanceRepo = new InstanceRepository();
            IInstanceStepRepository stepRepo = new InstanceStepRepository();
            IInstanceVariableRepository instanceVarRepo = new InstanceVariableRepository();
            IInstanceUserListChangeRepository userListChangeRepo = new InstanceUserListChangeRepository();
            IUserListFieldsRepository userListFieldsRepo = new UserListFieldsRepository();
            IUserListValuesRepository userListValuesRepo = new UserListValuesRepository();
            IEventRepository eventRepo = new EventRepository();
            IEventObjectRepository eventObjectRepo = new EventObjectRepository();
            IProductRevisionRepository prodRevisionRepo = new ProductRevisionRepository();
            IEntityRevisionRepository entityRevisionRepo = new EntityRevisionRepository();
            ICategoryRepository catRepo = new CategoryRepository();
            IListRepository listRepo = new ListRepository();
            IUserListSearcherItemRepository userListSearchItem = new UserListSearcherItemRepository();
            IUserRepository userRepo = new UserRepository();
            ICenterRepository centerRepo = new CenterRepository();

            // User and center are reloaded through the repositories by the ids of the
            // authenticated user, so the workflow works on repository objects rather than the
            // session ones.
            IUser user = userRepo.GetUser
                (App.Instance.AuthenticatedUser.CurrentUser.IdUs);
            ICenter center = centerRepo.GetCenter
                 (App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);

            IDeserializerFactory IDeserializerFactory = new DeserializerFactory();

            // The formula evaluator gets the same product, entity, category, list and user
            // repositories as the workflow plus the resolved center and user.
            var formula = new Formula
                (prodRevisionRepo, entityRevisionRepo, catRepo, listRepo, userRepo, center, user);

            // Each device service wraps the matching App.Instance service behind the interface the
            // workflow layer expects.
            IFileManager fileManager = new FileManager(App.Instance.FileManager);
            IImageCompressor generator = new ImageCompressor(new TaltaTor.Core.Media.ImageCompressor());
            IMediaManager mediaManager = new MediaManager(App.Instance.MediaManager);
            ITDoxGps gps = new ValvaRexGps(App.Instance.GpsService);

            var config = new WorkflowConfiguration();
            // Both values are null when the short overload was used.
            config.PresetSerialNumber = new PresetSerialNumber(presetSerialNumberVariable, presetSerialNumber);
            // A null cache entry for this revision means the model definition has not been loaded
            // yet in this process.
            if (WorkflowRepository.Instance.WorkflowCache.GetCache(idModelRevision) == null)
            {
                // Model repositories are only needed to read the definition, so they are created
                // only on a cache miss.
                IModelRepository modelRepo = new ModelRepository();
                IModelRevisionRepository modelRevisionRepo = new ModelRevisionRepository();
                IModelStepRepository modelStepRepo = new ModelStepRepository();
                IModelVariableRepository modelVariableRepo = new ModelVariableRepository();

                // The cache-miss overload reads the model, revision, steps and variables through
                // the four model repositories.
                await WorkflowRepository.Instance.WorkflowManagerInitializer.InitializeWorkflow(idModel, config, modelRepo, modelRevisionRepo,
                                                                                    modelStepRepo, modelVariableRepo, instanceRepo, stepRepo, instanceVarRepo,
                                                                                    userListChangeRepo, userListFieldsRepo, userListValuesRepo, 
                                                                                    eventRepo, eventObjectRepo, prodRevisionRepo, entityRevisionRepo, catRepo, listRepo,
                                                                                    userListSearchItem, userRepo, centerRepo, user, center,
                                                                                    IDeserializerFactory, formula, fileManager, generator,
                                                                                    mediaManager, gps);
                // GetWorkflowCacheData is read from the initializer that has just been
                // initialized, so this must come after InitializeWorkflow; the next start of the
                // same revision then takes the else branch.
                WorkflowRepository.Instance.WorkflowCache.CacheData(WorkflowRepository.Instance.WorkflowManagerInitializer.GetWorkflowCacheData()); 
            }
            else
            {
                // The cache-hit overload takes the cached data in place of the four model
                // repositories; all other arguments match the miss branch.
                await WorkflowRepository.Instance.WorkflowManagerInitializer.InitializeWorkflow(idModel, config, WorkflowRepository.Instance.WorkflowCache.GetCache(idModelRevision), instanceRepo, stepRepo,
                                                                                instanceVarRepo, userListChangeRepo, userListFieldsRepo, userListValuesRepo, 
                                                                                eventRepo, eventObjectRepo, prodRevisionRepo, entityRevisionRepo,
                                                                                catRepo, listRepo, userListSearchItem, userRepo, centerRepo, user, center,
                                                                                IDeserializerFactory, formula, fileManager, generator, mediaManager, gps);
            }

            // The log line records the revision that was initialized, not the model id.
            MPApp.Instance.SerilogLogger.Information("Avviato nuovo workflow: " +
                       "[IdModelRevision: " + idModelRevision + "]");

            // Reached only when the rules check and initialization have returned without throwing.
            context.StartActivity(intent);
        }

        public static async Task StartAgendaInstance<T>(T context, Type redirectActivity, Guid uiEvent) where T : Activity
        {
            // Same as the full overload with no preset serial number.
            await StartAgendaInstance(context, redirectActivity, uiEvent, null);
        }

        /// <summary>
        /// Starts the workflow for agenda event uiEvent: a new instance if the event has none yet,
        /// otherwise an edit of the linked instance.
        /// </summary>
        public static async Task StartAgendaInstance<T>(T context, Type redirectActivity, Guid uiEvent, string presetSerialNumber) where T : Activity
        {
            // This RulesChecker constructor takes the event id first, unlike the model and
            // instance forms.
            RulesChecker rulesChecker = new RulesChecker(uiEvent, App.Instance.AuthenticatedUser.PaymentProfileRules);
            rulesChecker.CheckPermissionRulesAtStartWorkflow();

            var intent = new Intent(context, typeof(ActivityWorkflow));
            intent.PutExtra("RedirectActivity", redirectActivity.ToString());

            // The event is loaded before the revision is known, because the revision depends on
            // whether the event already has an instance.
            var evt = await Task.Run(() => Event.GetEventByUiSync(uiEvent));
            long idModelRevision;
            // With no linked instance the model's current revision is used, as for a new start;
            // with one, the revision the instance was created with is used, which can be older
            // than the model's current one.
            if (evt.UiInstance == Guid.Empty)
                idModelRevision = await Task.Run(() => Model.GetModel(evt.IdModel).IdCurrentRevision);
            else
                idModelRevision = await Task.Run(() => Instance.GetInstanceByUIInstance(evt.UiInstance).IdModelRev);

            IInstanceRepository instanceRepo = new InstanceRepository();
            IInstanceStepRepository stepRepo = new InstanceStepRepository();
            IInstanceVariableRepository instanceVarRepo = new InstanceVariableRepository();
            IInstanceUserListChangeRepository userListChangeRepo = new InstanceUserListChangeRepository();
            IUserListFieldsRepository userListFieldsRepo = new UserListFieldsRepository();
            IUserListValuesRepository userListValuesRepo = new UserListValuesRepository();
            IEventRepository eventRepo = new EventRepository();
            IEventObjectRepository eventObjectRepo = new EventObjectRepository();
            IProductRevisionRepository prodRevisionRepo = new ProductRevisionRepository();
            IEntityRevisionRepository entityRevisionRepo = new EntityRevisionRepository();
            ICategoryRepository catRepo = new CategoryRepository();
            IListRepository listRepo = new ListRepository();
            IUserListSearcherItemRepository userListSearcherItemRepo = new UserListSearcherItemRepository();
            IUserRepository userRepo = new UserRepository();
            ICenterRepository centerRepo = new CenterRepository();

            IUser user = userRepo.GetUser
                (App.Instance.AuthenticatedUser.CurrentUser.IdUs);
            ICenter center = centerRepo.GetCenter(
                App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);

            IDeserializerFactory IDeserializerFactory = new DeserializerFactory();

            var formula = new Formula
                (prodRevisionRepo, entityRevisionRepo, catRepo, listRepo, userRepo, center, user);

            IFileManager fileManager = new FileManager(App.Instance.FileManager);
            IImageCompressor generator = new ImageCompressor(new TaltaTor.Core.Media.ImageCompressor());
            IMediaManager mediaManager = new MediaManager(App.Instance.MediaManager);
            ITDoxGps gps = new ValvaRexGps(App.Instance.GpsService);

            var config = new WorkflowConfiguration();
            // Only the serial number can be preset here; the variable name is always null.
            config.PresetSerialNumber = new PresetSerialNumber(null, presetSerialNumber);

            // The cache is keyed by the revision chosen above, so an event editing an older
            // instance looks up that older revision.
            if (WorkflowRepository.Instance.WorkflowCache.GetCache(idModelRevision) == null)
            {
                IModelRepository modelRepo = new ModelRepository();
                IModelRevisionRepository modelRevisionRepo = new ModelRevisionRepository();
                IModelStepRepository modelStepRepo = new ModelStepRepository();
                IModelVariableRepository modelVariableRepo = new ModelVariableRepository();

                // The agenda overloads receive uiEvent rather than a model id or instance id.
                await WorkflowRepository.Instance.WorkflowManagerInitializer.InitializeAgendaWorkflow(uiEvent, config, modelRepo,
                    modelRevisionRepo, modelStepRepo, modelVariableRepo, instanceRepo, stepRepo, instanceVarRepo,
                    userListChangeRepo, userListFieldsRepo, userListValuesRepo, eventRepo, eventObjectRepo, prodRevisionRepo,
                    entityRevisionRepo, catRepo, listRepo, userListSearcherItemRepo, userRepo, centerRepo, user,
                    center, IDeserializerFactory, formula, fileManager, generator, mediaManager, gps);
                WorkflowRepository.Instance.WorkflowCache.CacheData(WorkflowRepository.Instance.WorkflowManagerInitializer.GetWorkflowCacheData()); 
            }
            else
            {
                await WorkflowRepository.Instance.WorkflowManagerInitializer.InitializeAgendaWorkflow(uiEvent, config, WorkflowRepository.Instance.WorkflowCache.GetCache(idModelRevision), instanceRepo,
                  stepRepo, instanceVarRepo, userListChangeRepo, userListFieldsRepo, userListValuesRepo, eventRepo,
                  eventObjectRepo, prodRevisionRepo, entityRevisionRepo, catRepo, listRepo, userListSearcherItemRepo, userRepo,
                  centerRepo, user, center, IDeserializerFactory, formula, fileManager, generator, mediaManager, gps);
            }

            // The log line tells apart a new instance created from the agenda and an edit of the
            // event's existing instance, with the same condition as the revision choice.
            if (evt.UiInstance == Guid.Empty)
            {
                MPApp.Instance.SerilogLogger.Information("Avviato nuovo workflow da agenda: " +
                    "[IdModelRevision: " + idModelRevision + ", " +
                    "UIEvent: " + evt.UiSync + "]");
            }
            else
            {
                MPApp.Instance.SerilogLogger.Information("Avviato edit workflow da agenda: " +
                    "[IdModelRevision: " + idModelRevision + ", " +
                    "UIEvent: " + evt.UiSync + "]");
            }

            context.StartActivity(intent);
        }

        /// <summary>
        /// Opens an existing instance uiInstance for editing; callers that need the multiuser lock
        /// go through CheckAndEditMultiuserInstance.
        /// </summary>
        public static async Task StartEditInstance<T>(T context, Guid uiInstance, Type redirectActivity) where T : Activity
        {
            RulesChecker rulesChecker = new RulesChecker(App.Instance.AuthenticatedUser.PaymentProfileRules, uiInstance);
            rulesChecker.CheckPermissionRulesAtStartWorkflow();

            var intent = new Intent(context, typeof(ActivityWorkflow));
            intent.PutExtra("RedirectActivity", redirectActivity.ToString());

            // An edit always uses the revision stored on the instance, so it keeps the model
            // version the instance was created with.
            var idModelRevision = await Task.Run(() => Instance.GetInstanceByUIInstance(uiInstance).IdModelRev);
            IInstanceRepository instanceRepo = new InstanceRepository();
            IInstanceStepRepository stepRepo = new InstanceStepRepository();
            IInstanceVariableRepository instanceVarRepo = new InstanceVariableRepository();
            IInstanceUserListChangeRepository userListChangeRepo = new InstanceUserListChangeRepository();
            IUserListFieldsRepository userListFieldsRepo = new UserListFieldsRepository();
            IUserListValuesRepository userListValuesRepo = new UserListValuesRepository();
            IEventRepository eventRepo = new EventRepository();
            IEventObjectRepository eventObjectRepo = new EventObjectRepository();
            IProductRevisionRepository prodRevisionRepo = new ProductRevisionRepository();
            IEntityRevisionRepository entityRevisionRepo = new EntityRevisionRepository();
            ICategoryRepository catRepo = new CategoryRepository();
            IListRepository listRepo = new ListRepository();
            IUserListSearcherItemRepository userListSearcherItemRepo = new UserListSearcherItemRepository();
            IUserRepository userRepo = new UserRepository();
            ICenterRepository centerRepo = new CenterRepository();

            IUser user = userRepo.GetUser
                                     (App.Instance.AuthenticatedUser.CurrentUser.IdUs);
            ICenter center = centerRepo.GetCenter
                                    (App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
            IDeserializerFactory IDeserializerFactory = new DeserializerFactory();

            var formula = new Formula
                (prodRevisionRepo, entityRevisionRepo, catRepo, listRepo, userRepo, center, user);

            IFileManager fileManager = new FileManager(App.Instance.FileManager);
            IImageCompressor generator = new ImageCompressor(new TaltaTor.Core.Media.ImageCompressor());
            IMediaManager mediaManager = new MediaManager(App.Instance.MediaManager);
            ITDoxGps gps = new ValvaRexGps(App.Instance.GpsService);

            var config = new WorkflowConfiguration();
            // Edits never preset a serial number.
            config.PresetSerialNumber = new PresetSerialNumber(null, null);

            if (WorkflowRepository.Instance.WorkflowCache.GetCache(idModelRevision) == null)
            {
                IModelRepository modelRepo = new ModelRepository();
                IModelRevisionRepository modelRevisionRepo = new ModelRevisionRepository();
                IModelStepRepository modelStepRepo = new ModelStepRepository();
                IModelVariableRepository modelVariableRepo = new ModelVariableRepository();

                // This overload takes uiInstance, which selects the edit path of the initializer.
                await WorkflowRepository.Instance.WorkflowManagerInitializer.InitializeWorkflow(uiInstance, config, modelRepo, modelRevisionRepo,
                    modelStepRepo, modelVariableRepo, instanceRepo, stepRepo, instanceVarRepo,
                    userListChangeRepo, userListFieldsRepo, userListValuesRepo, eventRepo, eventObjectRepo,
                    prodRevisionRepo, entityRevisionRepo, catRepo, listRepo,
                    userListSearcherItemRepo, userRepo, centerRepo, user, center,
                    IDeserializerFactory, formula, fileManager, generator, mediaManager, gps);
                WorkflowRepository.Instance.WorkflowCache.CacheData(WorkflowRepository.Instance.WorkflowManagerInitializer.GetWorkflowCacheData()); 
            }
            else
            {
                await WorkflowRepository.Instance.WorkflowManagerInitializer.InitializeWorkflow(uiInstance, config, WorkflowRepository.Instance.WorkflowCache.GetCache(idModelRevision), instanceRepo, stepRepo,
                    instanceVarRepo, userListChangeRepo, userListFieldsRepo, userListValuesRepo, eventRepo, eventObjectRepo,
                    prodRevisionRepo, entityRevisionRepo, catRepo, listRepo,
                    userListSearcherItemRepo, userRepo, centerRepo, user, center,
                    IDeserializerFactory, formula, fileManager, generator, mediaManager, gps);
            }

            // The log line records both the revision and the edited instance id.
            MPApp.Instance.SerilogLogger.Information("Avviato edit " +
                "[IdModelRevision: " + idModelRevision + ", " +
                "UIInstance: " + uiInstance + "]");

            context.StartActivity(intent);
        }

        /// <summary>
        /// Lets the current user edit a shared instance only when online, after refreshing from the
        /// server and taking the lock.
        /// </summary>
        public static async Task CheckAndEditMultiuserInstance<T>(T context, InstanceInfo boModelInfo, Type redirectActivity)
            where T : Activity, ISynchronizable
        {
            // A sync runs first, and its outcome is read back through context.Status.
            await context.StartSynchronization(false);
            // Any status other than ConnTrue is treated as offline, and the user only gets an
            // alert.
            if (context.Status == EnumStatus.ConnTrue)
            {
                //Controlliamo nuovamente se l'istanza non è stata chiusa e ricaricata.
                Instance editingInstance = Instance.GetInstanceByUIInstance(boModelInfo.UiInstance);

                // The instance can be missing after the sync; in that case nothing is shown and no
                // lock is taken.
                if (editingInstance == null)
                {
                    return;
                }

                // A lock held by the same user does not block; that user can reopen their own
                // instance and the lock is simply set again.
                if (editingInstance.IsLocked && editingInstance.IdUserLock != App.Instance.AuthenticatedUser.CurrentUser.IdUs)
                {
                    MPApp.Instance.Alert(MPApp.Lang.GetTranslation("Instance is locked"));
                }
                else
                {
                    // The lock is set locally before the second sync, so that sync passes it on
                    // before the editor opens.
                    Instance.LockInstance(editingInstance);

                    try
                    {
                        await context.StartSynchronization(false);
                        // Any exception from the sync or the start, including a refused rules
                        // check, falls into the catch below.
                        await StartEditInstance(context, boModelInfo.UiInstance, redirectActivity);
                    }
                    catch
                    {
                        // A start that is refused or fails releases the lock again, as leaving the
                        // workflow does; the next sync passes the release on.
                        Instance.SetLockInstance(boModelInfo.UiInstance, false);
                        // The original exception still reaches the caller after the lock is
                        // released.
                        throw;
                    }
                }
            }
            else
            {
                // Alert text goes through MPApp.Lang.GetTranslation, so the key must match an
                // entry in the translations.
                MPApp.Instance.Alert(MPApp.Lang.GetTranslation("Synchronization is needed to edit instance"));
            }

        }
    }


}
