/*
 * Clones a stored workflow instance into a new instance marked CLOSED and stamped with a given
 * user and device, then links it to a selected agenda event, which it marks done. The constructor
 * loads the source instance and its model revision and rejects models that contain a repeater
 * step. SetAgendaEvent loads the event's objects, and ClearAgenda drops them. Copy dereferences
 * the selected event, so SetAgendaEvent must run before it. Copy builds the instance header,
 * copies refs and steps, then for each model variable either builds values from matching agenda
 * objects or copies the source values, writing photo and signature files for the new instance, and
 * ends with a single SaveToDb call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Model;
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using TaltaTor.Core.Data;
using TaltaTor.Core.File;
using TaltaTor.Core.Utils;
using System.IO;

namespace ValvaRex.Core.Utils
{
    /// <summary>
    /// Holds the state for one source instance. Each Copy call builds a fresh instance with new
    /// GUIDs, so two calls produce two separate copies of the same source.
    /// </summary>
    public class InstanceCopier 
    {
        #region FIELDS

        /// <summary>
        /// Loaded from the source instance's IdModelRev. Its Variables list drives the variable
        /// loop in Copy.
        /// </summary>
        private ModelRevision _modelRevision;

        /// <summary>
        /// The source instance. The methods here only read its Refs, Steps, Variables and
        /// ModelRevision.
        /// </summary>
        private Instance _instanceToBeCopied;

        /// <summary>
        /// Null until SetAgendaEvent runs; ClearAgenda sets it back to null.
        /// </summary>
        private Event _eventSelected;

        /// <summary>
        /// Agenda objects of the selected event. It starts empty, so with no event set every model
        /// variable goes down the plain copy branch in Copy.
        /// </summary>
        private List<EventObject> eventObjects;

        /// <summary>
        /// User id stamped as operator, insert and update user on the instance, refs and steps, and
        /// on copied variables through the new instance's IdUsInsert. Variables built from the
        /// agenda take the authenticated user instead, in PrepareVariable.
        /// </summary>
        private long _IdUs;

        private IFileManager _FileManager;

        /// <summary>
        /// Its GetDeviceId fills CdPda on every copied step.
        /// </summary>
        private IDevice _Device;

        /// <summary>
        /// Re-entrancy guard for Copy, cleared in its finally block.
        /// </summary>
        private bool isCopying = false;

        #endregion FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// Validates the arguments, loads the source instance and its model revision, and refuses
        /// any model that has a repeater step. Null arguments raise ArgumentException, not
        /// ArgumentNullException.
        /// </summary>
        public InstanceCopier(Guid uiInstanceToClone, long idUs, IFileManager fileManager, IDevice device) 
        {
            if (uiInstanceToClone == Guid.Empty)
                throw new ArgumentException("uiInstanceToClone is empty");

            if (fileManager == null)
                throw new ArgumentException("fileManager is null");

            if (device == null)
                throw new ArgumentException("device is null");

            // Set before any event is chosen so that ClearAgenda and the name lookup in Copy
            // always have a list to work on.
            eventObjects = new List<EventObject>();
            _instanceToBeCopied = DataAccess.GetWorkflowInstance(uiInstanceToClone);
            _modelRevision = DataAccess.GetWorkflowModelRevision(_instanceToBeCopied.IdModelRev);
            _IdUs = idUs;
            _FileManager = fileManager;
            _Device = device;

            // Any step of type REPEATER rejects the whole model at construction time, before
            // anything is copied.
            List<ModelStep> repeaterStep = _modelRevision.Steps.Where(s => s.CdStepType == "REPEATER").ToList();
            if (repeaterStep.Count > 0)
                throw new Exception("Step di tipo repeater nel flusso");

        }

        #endregion CONSTRUCTORS

        #region PUBLIC METHODS

        /// <summary>
        /// Replaces the agenda objects with those loaded by the event's UiSync and returns this, so
        /// a call like new InstanceCopier(...).SetAgendaEvent(ev).Copy() can be chained.
        /// </summary>
        public InstanceCopier SetAgendaEvent(Event eventSelected)
        {
            if (eventSelected == null)
                throw new ArgumentNullException("eventSelected");

            _eventSelected = eventSelected;
            eventObjects = EventObject.GetEventsObjectsFromUiEvent(eventSelected.UiSync);
            return this;
        }

        /// <summary>
        /// Drops the event and empties the object list held by this copier, so later variables are
        /// copied from the source. Returns this for chaining.
        /// </summary>
        public InstanceCopier ClearAgenda()
        {
            _eventSelected = null;
            eventObjects.Clear();
            return this;
        }
        
        /// <summary>
        /// Builds and saves the copy. The order is header, refs, steps, variables, event update,
        /// then save. Each child object gets the new UiInstance.
        /// </summary>
        public async Task Copy() 
        {
            // A second call made while an earlier one is still awaiting file writes returns at
            // once without copying and without an error.
            if (isCopying)
                return; 
            isCopying = true;
            try
            {
            var copiedInstance = copyInstance(_instanceToBeCopied);

            _instanceToBeCopied.Refs.ForEach(r => copiedInstance.Refs.Add(copyRef(r, copiedInstance)));
            _instanceToBeCopied.Steps.ForEach(s => copiedInstance.Steps.Add(copyStep(s, copiedInstance)));
            
            // The model revision's variables drive the copy. Source values whose IdVariable is not
            // in the model are dropped. A model variable with no source rows and no agenda objects
            // adds nothing.
            foreach(var modelVariable in _modelRevision.Variables) 
            {
                // Agenda objects are matched on CdName only. Any match sends the whole variable to
                // the agenda branch. For example, if one agenda object is named like a model
                // variable, all of that variable's source rows are ignored.
                var evenObject = eventObjects.Where(eo => eo.CdName == modelVariable.CdName).ToList();
                // Always 0, so every variable built from the agenda gets PrIndex and PrRow 0.
                int prIndex = 0;
                if (evenObject != null && evenObject.Count > 0)
                {
                    copiedInstance.Variables.AddRange( createFromAgenda(modelVariable, evenObject, copiedInstance, prIndex));
                }
                else
                {
                    // Takes every source row of this variable, across all keys and rows, matched
                    // by IdVariable.
                    var instanceVariableToCopy = _instanceToBeCopied.Variables.Where(iv => iv.IdVariable == modelVariable.IdVariable).ToList();
                    copiedInstance.Variables.AddRange(await copyVariables(modelVariable, instanceVariableToCopy, copiedInstance));
                }
            }
                     
            // Resolves the status record for the DONE code, whose id is stored on the event.
            var typeEventStatus = TypeEventStatus.GetTypeEventstatusFromStatusCode(TEventStatus.DONE.ToString());
            _eventSelected.IdEventStatus = typeEventStatus.IdEventStatus;
            _eventSelected._ChangeStatus = ChangeStatus.Modified;
            _eventSelected.IdUsUpdate = _IdUs;
            _eventSelected.DtUpdate = DateTime.Now;
            // The event now points at the new instance. The instance also carries the event
            // through EventOfAgenda, so both are handed to the save together.
            _eventSelected.UiInstance = copiedInstance.UiInstance;
            copiedInstance.EventOfAgenda = _eventSelected;
            // An exception before this line skips the save, but photo or signature files already
            // written by copyVariables remain on disk.
            copiedInstance.SaveToDb();
            }
            finally
            {
            // The flag is cleared whether the copy succeeds or fails.
            isCopying = false;        
            }
        }        
   
        #endregion PUBLIC METHODS

        #region PRIVATE METHODS
        /// <summary>
        /// Builds the new header with a fresh UiInstance and UiSync. Begin and end times are both
        /// now, with status CLOSED and change status Added. It keeps the model revision, last and
        /// next step, ref-to fields, lock fields and enabled flag from the source. The child lists
        /// start empty and are filled by Copy.
        /// </summary>
        private Instance copyInstance(Instance instanceToClone)
        {
            var copiedInstance = new Instance();

            copiedInstance.UiInstance = GuidGenerator.NewGuid();
            copiedInstance.IdModelRev = instanceToClone.IdModelRev;
            copiedInstance.DtBegin = DateTime.Now;
            // The copy is created already closed, with its end time set to the same moment as its
            // begin time.
            copiedInstance.CdStatus = "CLOSED";
            copiedInstance.IdUsOperator = _IdUs;
            copiedInstance.IdUsInsert = _IdUs;
            copiedInstance.IdUsUpdate = _IdUs;
            copiedInstance.DtEnd = DateTime.Now;
            copiedInstance.DtInsert = DateTime.Now;
            copiedInstance.DtUpdate = DateTime.Now;
            copiedInstance.UiSync = GuidGenerator.NewGuid();
            copiedInstance.IdStepLastDone = instanceToClone.IdStepLastDone;
            copiedInstance.IdStepNext = instanceToClone.IdStepNext;
            copiedInstance.ModelRevision = instanceToClone.ModelRevision;
            copiedInstance.Steps = new List<InstanceStep>();
            copiedInstance.Variables = new List<InstanceVariable>();
            copiedInstance.Refs = new List<InstanceRef>();
            copiedInstance.IsExported = false;
            copiedInstance._ChangeStatus = ChangeStatus.Added;
            copiedInstance.CdRefToType = instanceToClone.CdRefToType;
            copiedInstance.IdRefTo = instanceToClone.IdRefTo;
            copiedInstance.CdRefTo = instanceToClone.CdRefTo;
            copiedInstance.UiRefTo = instanceToClone.UiRefTo;
            // Lock state is carried over unchanged, together with the lock user and lock time.
            copiedInstance.IsLocked = instanceToClone.IsLocked;
            copiedInstance.IdUserLock = instanceToClone.IdUserLock;
            copiedInstance.DtLock = instanceToClone.DtLock;
            copiedInstance.IsEnabled = instanceToClone.IsEnabled;

            return copiedInstance;
        }

        /// <summary>
        /// Copies the name, value type and every typed value column of one ref. Audit fields and a
        /// new UiSync make it a fresh Added row under the new instance.
        /// </summary>
        private InstanceRef copyRef(InstanceRef instanceRefToCopy, Instance newInstance)
        {
            var copiedRef = new InstanceRef();
            copiedRef.UiInstance = newInstance.UiInstance;
            copiedRef.CdName = instanceRefToCopy.CdName;
            copiedRef.CdValueType = instanceRefToCopy.CdValueType;
            copiedRef.TxValue = instanceRefToCopy.TxValue;
            copiedRef.FlValue = instanceRefToCopy.FlValue;
            copiedRef.DtValue = instanceRefToCopy.DtValue;
            copiedRef.NrValue = instanceRefToCopy.NrValue;
            copiedRef.UiValue = instanceRefToCopy.UiValue;
            copiedRef.ImValue = instanceRefToCopy.ImValue;
            copiedRef.BitValue = instanceRefToCopy.BitValue;
            copiedRef.IdUsInsert = _IdUs;
            copiedRef.DtInsert = DateTime.Now;
            copiedRef.IdUsUpdate = _IdUs;
            copiedRef.DtUpdate = DateTime.Now;
            copiedRef.UiSync = GuidGenerator.NewGuid();
            copiedRef._ChangeStatus = ChangeStatus.Added;

            return copiedRef;
        }

        /// <summary>
        /// Keeps the step id, order, action, status and status cause. The user, time and device are
        /// replaced with the current ones, and the log is cleared. IdModelRev comes from the new
        /// instance, which holds the same revision as the source.
        /// </summary>
        private InstanceStep copyStep(InstanceStep instanceStepToCopy, Instance newInstance) 
        {
            var copiedStep = new InstanceStep();

            copiedStep.UiInstance = newInstance.UiInstance;
            copiedStep.IdModelRev = newInstance.IdModelRev;
            copiedStep.IdStep = instanceStepToCopy.IdStep;
            copiedStep.IdUsStep = _IdUs;
            copiedStep.DtStep = DateTime.Now;
            copiedStep.PrOrder = instanceStepToCopy.PrOrder;
            copiedStep.CdPda = _Device.GetDeviceId();
            copiedStep.CdAction = instanceStepToCopy.CdAction;
            // The source step's log text is not carried into the copy.
            copiedStep.TxLog = null;
            copiedStep.CdStatus = instanceStepToCopy.CdStatus;
            copiedStep.CdStatusCause = instanceStepToCopy.CdStatusCause;
            copiedStep.IdUsInsert = _IdUs;
            copiedStep.DtInsert = DateTime.Now;
            copiedStep.IdUsUpdate = _IdUs;
            copiedStep.DtUpdate = DateTime.Now;
            copiedStep.UiSync = GuidGenerator.NewGuid();
            copiedStep._ChangeStatus = ChangeStatus.Added;

            return copiedStep;
        }

        /// <summary>
        /// Copies every source row of one variable. For PHOTO and SIGN inputs it also writes the
        /// image into a pictures folder named after the new instance's UiInstance. Only the first
        /// HASH row is looked at, and a file is written only when its TxValue is non-empty.
        /// </summary>
        private async Task<List<InstanceVariable>> copyVariables(ModelVariable modelVariable, List<InstanceVariable> instanceVariableToCopy, Instance newInstance)
        {
            var instanceVariableListCopied = new List<InstanceVariable>();

            instanceVariableToCopy.ForEach(iv => instanceVariableListCopied.Add(copyVariable(iv, newInstance)));

            if ((modelVariable.CdInputType == "PHOTO" || modelVariable.CdInputType == "SIGN"))
            {
                //foto e firma  variabili su filesystem
                var hashInstanceVariableToCopy = instanceVariableToCopy.Where(i => i.CdVarKey == "HASH").FirstOrDefault();
                if (hashInstanceVariableToCopy != null && !string.IsNullOrEmpty(hashInstanceVariableToCopy.TxValue))
                {
                    // Reads the image bytes using the hash row's UiInstance, which is the source
                    // instance, the variable id and key VALUE. It writes them under the hash row's
                    // ImageName.
                    var _imageByte = InstanceVariable.GetImageVariable(hashInstanceVariableToCopy.UiInstance, modelVariable.IdVariable,
                                                                                               "VALUE");
                    string folderName = Path.Combine(App.Instance.FileManager.ValvaRexPicturesDirectoryName, newInstance.UiInstance.ToString());

                    // The folder is created before the file is saved into it.
                    await App.Instance.FileManager.CreateFolderAsync(folderName);
                    await App.Instance.FileManager.SaveFileAsync(folderName, hashInstanceVariableToCopy.ImageName, _imageByte);
                    
                }
            }
            return instanceVariableListCopied;
        }

        /// <summary>
        /// Dispatches on the model variable's input type to a builder that returns the rows for the
        /// new instance. The builders receive the full agenda object list and filter it themselves,
        /// mostly by name and step. LABEL yields an empty list. Any other unlisted type throws
        /// NotImplementedException, which aborts Copy before the save.
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> createFromAgenda(ModelVariable modelVariable, List<EventObject> eventObjectSelected, Instance newInstance, int prIndex)
        {
            var instanceVariableList = new List<TaltaTor.Core.Business.InstanceVariable>();
            switch (modelVariable.CdInputType)
	        {
                case "PRODUCT":
                    {
                        instanceVariableList = CreateProductInstanceVariableFromAgenda(newInstance.UiInstance, modelVariable, prIndex, eventObjects);
                        break;
                    }
                case "CUSTOMER":
                    {
                        instanceVariableList = CreateCustomerInstanceVariableFromAgenda(newInstance.UiInstance, modelVariable, prIndex, eventObjects);
                        break;
                    }
                case "TXT":
                    {
                        instanceVariableList = CreateTextInstanceVariableFromAgenda(newInstance.UiInstance, modelVariable, prIndex, eventObjects);
                        break;
                    }
                case "SN":
                    {
                        instanceVariableList = CreateSerialNumberInstanceVariableFromAgenda(newInstance.UiInstance, modelVariable, prIndex, eventObjects);
                        break; 
                    }
                // Both category input types share one builder and produce the same three keys.
                case "CATEGORY_LIST":
                case "CATEGORY_RADIO":
                    {
                        instanceVariableList = CreateCategoryListInstanceVariableFromAgenda(newInstance.UiInstance, modelVariable, prIndex, eventObjects);
                        break; 
                    }
                case "RADIO":
                case "DDL":
                    {
                        instanceVariableList = CreateListInstanceVariableFromAgenda(newInstance.UiInstance, modelVariable, prIndex, eventObjects);
                        break; 
                    }
                case "LABEL":
                    break;
                default:
                    throw new NotImplementedException("agenda not implemented");
            }
            return instanceVariableList;
        }

        /// <summary>
        /// Field-by-field copy that keeps step, key, index, row, value type and every value column.
        /// The audit user comes from the new instance, which holds _IdUs, and a new UiSync marks
        /// the row as Added.
        /// </summary>
        private InstanceVariable copyVariable(InstanceVariable instanceVariableToClone, Instance newInstance)
        {
            var copiedVariable = new InstanceVariable();

            copiedVariable.IdUsInsert = newInstance.IdUsInsert;
            copiedVariable.IdUsUpdate = newInstance.IdUsUpdate;
            copiedVariable.DtInsert = DateTime.Now;
            copiedVariable.DtUpdate = DateTime.Now;
            copiedVariable.UiSync = GuidGenerator.NewGuid();
            copiedVariable.IdStep = instanceVariableToClone.IdStep;
            copiedVariable.UiInstance = newInstance.UiInstance;
            copiedVariable.IdModelRev = instanceVariableToClone.IdModelRev;
            copiedVariable.IdVariable = instanceVariableToClone.IdVariable;
            copiedVariable.CdVarKey = instanceVariableToClone.CdVarKey;
            copiedVariable.PrIndex = instanceVariableToClone.PrIndex;
            copiedVariable.PrRow = instanceVariableToClone.PrRow;
            copiedVariable.CdName = instanceVariableToClone.CdName;
            copiedVariable.CdValueType = instanceVariableToClone.CdValueType;
            copiedVariable.ImValue = instanceVariableToClone.ImValue;
            copiedVariable.NrValue = instanceVariableToClone.NrValue;
            copiedVariable.TxValue = instanceVariableToClone.TxValue;
            copiedVariable.DtValue = instanceVariableToClone.DtValue;
            copiedVariable.FlValue = instanceVariableToClone.FlValue;
            copiedVariable.UiValue = instanceVariableToClone.UiValue;
            copiedVariable.BitValue = instanceVariableToClone.BitValue;
            copiedVariable._ChangeStatus = ChangeStatus.Added;

            return copiedVariable;
        }

        /// <summary>
        /// Takes the first agenda object with this name and key VALUE, turning a missing object or
        /// null value into an empty string. It returns one VALUE row. An empty CdValueType makes
        /// PrepareVariable fall back to the model's value type.
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> CreateTextInstanceVariableFromAgenda(Guid uiInstance, ModelVariable boVar, int PrIndex, List<EventObject> AgendaValues)
        {
            // The same guard opens every builder below. Copy only reaches them after at least one
            // name match, so the list is not empty there.
            if (AgendaValues == null || AgendaValues.Count == 0)
                throw new ArgumentException("eventlist vuota");

            if (boVar == null)
                throw new ArgumentNullException("modelvarialbe");

            List<TaltaTor.Core.Business.InstanceVariable> instanceVariables = new List<TaltaTor.Core.Business.InstanceVariable>();
            object value = null;
            EventObject evenObject = AgendaValues.Where(e => e.CdName == boVar.CdName && e.CdVarKey == "VALUE").FirstOrDefault();
            value = evenObject != null && evenObject.Value != null ? evenObject.Value.ToString() : "";
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "VALUE", PrIndex, value, string.Empty));

            return instanceVariables;
        }
        /// <summary>
        /// Matches the first object by name and step and resolves its TxValue to a category for the
        /// user's current center. It returns VALUE, DSC and CLASSIFICATION rows. With no matching
        /// object all three hold empty strings. CLASSIFICATION is forced to type TX.
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> CreateCategoryListInstanceVariableFromAgenda(Guid uiInstance, ModelVariable boVar, int PrIndex, List<EventObject> AgendaValues)
        {
            if (AgendaValues == null || AgendaValues.Count == 0)
                throw new ArgumentException("eventlist vuota");

            if (boVar == null)
                throw new ArgumentNullException("modelvarialbe");

            List<TaltaTor.Core.Business.InstanceVariable> instanceVariables = new List<TaltaTor.Core.Business.InstanceVariable>();

            var evenObject = AgendaValues.OfType<EventObject>().Where(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep).FirstOrDefault();
            string cdCategory = string.Empty;
            string txDescription = string.Empty;
            string txClassification = string.Empty;
            if (evenObject != null)
            {
                var category = Category.GetCategoryFromCodeAndCenter(evenObject.TxValue, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
                cdCategory = category.CdCategory;
                txDescription = category.TxDescription;
                txClassification = category.CdClassification;
            }

            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "VALUE", PrIndex, cdCategory, string.Empty));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DSC", PrIndex, txDescription, string.Empty));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "CLASSIFICATION", PrIndex, txClassification, "TX"));

            return instanceVariables;
        }

        /// <summary>
        /// Needs an object matching name and step, or it throws. The object's UiValue is mapped to
        /// the entity's current revision, and that revision's id is stored as a UI-typed
        /// ENTITY_REVISION row. When no current revision exists, Guid.Empty is stored.
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> CreateCustomerInstanceVariableFromAgenda(Guid uiInstance, ModelVariable boVar, int PrIndex, List<EventObject> AgendaValues)
        {
            if (AgendaValues == null || AgendaValues.Count == 0)
                throw new ArgumentException("eventlist vuota");

            if (boVar == null)
                throw new ArgumentNullException("modelvarialbe");

            List<TaltaTor.Core.Business.InstanceVariable> instanceVariables = new List<TaltaTor.Core.Business.InstanceVariable>();

            Guid uiEntityRev = Guid.Empty;
            var bpObject = AgendaValues.OfType<EventObject>().Where(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep).FirstOrDefault();
            if (bpObject == null)
                throw new Exception("Event object customer not found");

            var entityCurrentRevision = EntityCurrentRevision.GetEntCurrRevFromUiEntity(bpObject.UiValue);
            if (entityCurrentRevision != null)
                uiEntityRev = entityCurrentRevision.UiEntityRev;
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "ENTITY_REVISION", PrIndex, uiEntityRev, "UI"));

            return instanceVariables;
        }

        /// <summary>
        /// Looks up the object's TxValue in the model variable's CdListItems for the current
        /// center. It returns VALUE, DSC and GUID rows holding the item's code, description and
        /// UiSync. A missing object or item leaves empty strings and Guid.Empty.
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> CreateListInstanceVariableFromAgenda(Guid uiInstance, ModelVariable boVar, int PrIndex, List<EventObject> AgendaValues)
        {
            if (AgendaValues == null || AgendaValues.Count == 0)
                throw new ArgumentException("eventlist vuota");

            if (boVar == null)
                throw new ArgumentNullException("modelvarialbe");

            List<TaltaTor.Core.Business.InstanceVariable> instanceVariables = new List<TaltaTor.Core.Business.InstanceVariable>();

            var evenObject = AgendaValues.OfType<EventObject>().Where(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep).FirstOrDefault();
            string cdCategory = string.Empty;
            string txDescription = string.Empty;
            Guid uiListItem = Guid.Empty;
            if (evenObject != null)
            {
                var listItem = ListItem.GetItemFromListItem(boVar.CdListItems, evenObject.TxValue, App.Instance.AuthenticatedUser.CurrentCenter.IdCenter);
                if (listItem != null)
                {
                    cdCategory = listItem.CdCode;
                    txDescription = listItem.DsDescription;
                    uiListItem = listItem.UiSync;
                }
            }

            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "VALUE", PrIndex, cdCategory, string.Empty));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DSC", PrIndex, txDescription, string.Empty));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "GUID", PrIndex, uiListItem, "UI"));

            return instanceVariables;
        }

        /// <summary>
        /// Returns 17 rows for one product line. Identity values come from a PRODUCT object or from
        /// separate BARCODE, DESCRIPTION and UM objects. Quantity comes from a QTY object. All
        /// pricing, discount and total rows hold the result of Converter.ParseDouble(null).
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> CreateProductInstanceVariableFromAgenda(Guid uiInstance, ModelVariable boVar, int PrIndex, List<EventObject> AgendaValues)
        {
            if (AgendaValues == null || AgendaValues.Count == 0)
                throw new ArgumentException("eventlist vuota");

            if (boVar == null)
                throw new ArgumentNullException("modelvariable");

            List<TaltaTor.Core.Business.InstanceVariable> instanceVariables = new List<TaltaTor.Core.Business.InstanceVariable>();

            //recupero i valori
            Guid uiProductRevision = Guid.Empty;
            string txDescription = null;
            // Sentinel kept when no QTY object exists.
            double sumOfQty = double.MinValue;
            string txMeasure = null;
            string barcode = null;

            //search values from popup
            var valueObject = AgendaValues.FirstOrDefault(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep && x.CdVarKey == "PRODUCT");
            // A PRODUCT object's UiValue is resolved to the product's current revision, and
            // barcode, description and unit come from that revision. With no current revision, all
            // three stay null and the revision id stays Guid.Empty.
            if (valueObject != null)
            {
                Guid uiProduct = valueObject.UiValue;
                //search uiProductRevision
                var productCurrentRevision = ProductCurrentRevision.GetProdCurrRevFromUiProduct(uiProduct);
                if (productCurrentRevision != null)
                {
                    uiProductRevision = productCurrentRevision.UiProductRev;
                    var productRevision = ProductRevision.TryGetProductByUiSync(uiProductRevision);
                    barcode = productRevision.CdBarcode;
                    txDescription = productRevision.DsDescription;
                    txMeasure = productRevision.TxUm;
                }
            }
            else
            {
                // search values from ripetitor
                valueObject = AgendaValues.FirstOrDefault(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep && x.CdVarKey == "BARCODE");
                barcode = valueObject != null ? valueObject.TxValue : null;

                valueObject = AgendaValues.FirstOrDefault(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep && x.CdVarKey == "DESCRIPTION");
                txDescription = valueObject != null ? valueObject.TxValue : "";

                valueObject = AgendaValues.FirstOrDefault(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep && x.CdVarKey == "UM");
                txMeasure = valueObject != null ? valueObject.TxValue : "";
            }
            // The quantity is taken from the QTY object matching this variable's name and step.
            valueObject = AgendaValues.FirstOrDefault(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep && x.CdVarKey == "QTY");
            // For example, a QTY object with FlValue 3 stores 3. No QTY object stores
            // double.MinValue.
            sumOfQty = valueObject != null ? valueObject.FlValue : double.MinValue;

            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "BARCODE", PrIndex, barcode, "TX"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DESCRIPTION", PrIndex, txDescription, "TX"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "PRICE", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DISCOUNT1", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DISCOUNT2", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DISCOUNT3", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DISCOUNT4", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "PRODUCT_REVISION", PrIndex, uiProductRevision, "UI"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "DISCOUNT5", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "QTY", PrIndex, sumOfQty, "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "UM", PrIndex, txMeasure, "TX"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "PRICE_CALCULATED", PrIndex, Converter.ParseDouble(null), "FL")); // prezzo rilevato all'interno del flusso ma mai usato
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "FINAL_DISCOUNT", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "SUBTOTAL", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "VAT", PrIndex, Converter.ParseDouble(null), "FL"));
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "TOTAL", PrIndex, Converter.ParseDouble(null), "FL"));
            // Stored as null with type TX rather than as a number.
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "FULLDISCOUNT", PrIndex, null, "TX")); // sconto listino completo

            return instanceVariables;
        }

        /// <summary>
        /// Takes the first object matching name and step and stores its Value, or null when none
        /// matches, as a single VALUE row.
        /// </summary>
        private List<TaltaTor.Core.Business.InstanceVariable> CreateSerialNumberInstanceVariableFromAgenda(Guid uiInstance, ModelVariable boVar, int PrIndex, List<EventObject> AgendaValues)
        {
            if (AgendaValues == null || AgendaValues.Count == 0)
                throw new ArgumentException("eventlist vuota");

            if (boVar == null)
                throw new ArgumentNullException("modelvarialbe");

            List<TaltaTor.Core.Business.InstanceVariable> instanceVariables = new List<TaltaTor.Core.Business.InstanceVariable>();
            object value = null;
            EventObject evenObject = AgendaValues.OfType<EventObject>().Where(x => x.CdName == boVar.CdName && x.IdStep == boVar.IdStep).FirstOrDefault();
            if (evenObject != null)
            {
                value = evenObject.Value;
            }
            instanceVariables.Add(PrepareVariable(uiInstance, boVar.IdVariable, "VALUE", PrIndex, value, string.Empty));
            return instanceVariables;
        }
        /// <summary>
        /// Builds one Added row under the given instance. The model variable is looked up by id in
        /// the source instance's ModelRevision and supplies the step and name. A missing id throws
        /// InputException with a translated message. PrIndex fills both PrIndex and PrRow, and the
        /// audit user is the authenticated user.
        /// </summary>
        private InstanceVariable PrepareVariable(Guid uiInstance, long IdVariable, string CdVarKey, int PrIndex, object value, string CdValueType)
        {
            var modelVariable = _instanceToBeCopied.ModelRevision.Variables.FirstOrDefault(x => x.IdVariable == IdVariable);
            if (modelVariable == null)
                throw new TaltaTor.Core.Base.Exceptions.InputException(App.Instance.Lang.GetTranslation("Unable to find model variable {0}", IdVariable));

            var variable = new InstanceVariable();


            variable.IdUsInsert = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
            variable.IdUsUpdate = App.Instance.AuthenticatedUser.CurrentUser.IdUs;
            variable.DtInsert = DateTime.Now;
            variable.DtUpdate = DateTime.Now;
            variable.UiSync = GuidGenerator.NewGuid();
            variable.IdStep = modelVariable.IdStep;
            variable.UiInstance = uiInstance;
            variable.IdModelRev = _instanceToBeCopied.IdModelRev;
            variable.IdVariable = modelVariable.IdVariable;
            variable.CdVarKey = CdVarKey;
            variable.PrIndex = PrIndex;
            variable.PrRow = PrIndex;
            variable.CdName = modelVariable.CdName;
            // An explicit type wins. For example, passing "TX" stores TX, while string.Empty
            // stores the model variable's CdValueType.
            variable.CdValueType = Convert.ToString(!string.IsNullOrEmpty(CdValueType) ? CdValueType : modelVariable.CdValueType);

            // The value is set through the untyped Value property; which typed column it reaches
            // depends on InstanceVariable.
            variable.Value = value;
            variable._ChangeStatus = ChangeStatus.Added;

            return variable;
        }
        #endregion PRIVATE METHODS
    }
}
