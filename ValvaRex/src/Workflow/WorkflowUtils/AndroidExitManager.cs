/*
 * Drives the ways a user leaves an Android workflow form: save, save-and-exit, suspend, abort and
 * cancel. Each saving path asks the step state for save data and writes it through
 * WorkflowSaveManager inside a database transaction named "SaveWorkflow". It then marks the linked
 * event DONE or ABORTED, either by the event id held by WorkflowManagerInitializer or through the
 * instance's UiInstance. Save failures become translated warning dialogs, one per workflow
 * exception type, with a generic fallback that rolls back and hands the exception to the activity.
 * Leaving the form goes through Close or CloseAndRequestPDF, which stop workflow GPS, unlock the
 * instance, clear the cached step state, start the activity named in the intent's
 * "RedirectActivity" extra and finish this one.
 */
using Android.App;
using Android.Content;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Business;
using TaltaTor.Core.Utils.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Base;
using ValvaRex.Device.Workflow.Caching;
using ValvaRex.Device.Workflow.Save;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;
using ModelStep = ValvaRex.Enums.Model.ModelStep;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Revision;
using ValvaRex.Forms;
using ValvaRex.Workflow.Contracts.Save;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.State;
using Names = ValvaRex.Enums.Model.Formula.Enums.Names;

namespace ValvaRex.Workflow.WorkflowUtils
{
    /// <summary>
    /// Keeps the activity and initializer for its whole life. Warning dialogs are shown on that
    /// activity, and confirmation prompts on MPApp.Instance.mainActivity. The current event,
    /// instance and model revision are read from the initializer each time a handler runs, not once
    /// at construction.
    /// </summary>
    public class AndroidExitManager
    {
        /// <summary>
        /// The form activity. It shows and hides the wait panel, owns the warning dialogs, supplies
        /// the "RedirectActivity" intent extra, and is the activity that Close finishes.
        /// </summary>
        private readonly ActivityWorkflow _Activity;
        /// <summary>
        /// Queried for the current event id, which may be absent, for the UiInstance used when
        /// cancelling, and for the model revision id written to the logs.
        /// </summary>
        private readonly WorkflowManagerInitializer _WorkflowManagerInitializer;

        public AndroidExitManager(ActivityWorkflow activity, WorkflowManagerInitializer workflowManagerInitializer)
        {
            // Both arguments are checked here because many handlers run later from dialog clicks,
            // and each of them dereferences these fields.
            Conditions.Condition.Requires(activity, nameof(activity)).IsNotNull();
            Conditions.Condition.Requires(workflowManagerInitializer, nameof(workflowManagerInitializer)).IsNotNull();

            _Activity = activity;
            _WorkflowManagerInitializer = workflowManagerInitializer;
        }

        /// <summary>
        /// Saves the workflow and leaves the form open. CheckRuntimeLimitRules runs before
        /// SaveAsync, so a profile limit violation stops the save before any data is produced or a
        /// transaction is opened. Handled exceptions end either in a warning dialog or in
        /// ManageException.
        /// </summary>
        public async Task OnSaveInstance(IFirstLevelState step)
        {
            try
            {
                // Whatever path the method takes, including those that only open a warning dialog,
                // the finally block hides this panel.
                _Activity.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Wait"));
                CheckRuntimeLimitRules(step);

                // This passes true, while OnSaveAndExitInstance passes false; the comment on that
                // call describes what false does to edit mode, UiRevision and instance user list
                // items.
                IWorkflowSaveData data = await step.SaveAsync(true);
                // The transaction covers only the WorkflowSaveManager write. SaveAsync and the
                // event status updates below run outside it.
                App.Instance.Db.BeginTransaction("SaveWorkflow");
                await new WorkflowSaveManager(data, App.Instance.Db).Save();
                App.Instance.Db.CommitTransaction();

                // The pattern match succeeds only when GetUiEvent returns a Guid value. When no
                // event is bound to this form, the status is set by finding events through the
                // instance's UiInstance instead. On this path the instance is attached to the
                // event before its status changes.
                if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                {
                    Event.SetUiInstanceInEvent(data.Instance.UiInstance, eventId);
                    Event.SetEventStatus(eventId, TEventStatus.DONE);
                }
                else
                {
                    Event.SetEventStatusFromInstanceUi(data.Instance.UiInstance, TEventStatus.DONE);
                }
            }
            catch (WorkflowBlockingConditionNotFulfilledException e)
            {
                ManageBlockingCondition(e);
            }
            catch (WorkflowConfirmationNeededException<Task<IWorkflowSaveData>> ex)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(ex.Message);
                builder.SetPositiveButton("Ok".translate(), async (o, e) =>
                {
                    _Activity.ShowInfoPanelWait("Please wait loading data".translate());
                    try
                    {
                        // Task.Run with .Result blocks a thread-pool thread rather than the UI
                        // thread. A failure inside PositiveConfirmation therefore arrives wrapped
                        // in an AggregateException, which the catch below unwraps.
                        IWorkflowSaveData data = await Task.Run(() => ex.PositiveConfirmation().Result);
                        App.Instance.Db.BeginTransaction("SaveWorkflow");
                        await new WorkflowSaveManager(data, App.Instance.Db).Save();
                        App.Instance.Db.CommitTransaction();

                        // Like the direct save, this confirmed path leaves the form open; nothing
                        // in this handler calls Close.
                        if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                        {
                            Event.SetUiInstanceInEvent(data.Instance.UiInstance, eventId);
                            Event.SetEventStatus(eventId, TEventStatus.DONE);
                        }
                        else
                        {
                            Event.SetEventStatusFromInstanceUi(data.Instance.UiInstance, TEventStatus.DONE);
                        }
                    }
                    catch (Exception saveEx)
                    {
                        // This runs inside an async void click handler, so the failure is handled
                        // here: an open transaction is rolled back and the first inner exception
                        // of an AggregateException is reported.
                        App.Instance.Db.RollbackTransaction();
                        _Activity.ManageException(saveEx is AggregateException aggregateEx ? aggregateEx.InnerExceptions[0] : saveEx);
                    }
                    finally
                    {
                        _Activity.HideInfoPanel();
                    }
                });

                // Cancel only awaits NegativeConfirmation. No data is written and the form stays
                // open.
                builder.SetNegativeButton("Cancel".translate(), async (s, e) =>
                {
                    await ex.NegativeConfirmation();
                });

                builder.Create().Show();
            }
            catch (WorkflowVariableFormulaMalformedException wVariableEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;
                switch (wVariableEx.FormulaType)
                {
                    case Names.onValidate:
                        formulaName = "Validate";
                        break;
                    case Names.onFormat:
                        formulaName = "Format";
                        break;
                    case Names.onDefaultValue:
                        formulaName = "Default value";
                        break;
                    case Names.onAutoCompiling:
                        formulaName = "Auto compiling";
                        break;
                    case Names.onAutoCompilingFilter:
                        formulaName = "Auto compiling filter";
                        break;
                    case Names.userListSearcherSelector:
                        formulaName = "User list searcher selector";
                        break;
                    case Names.userListSearcherFilter:
                        formulaName = "User list searcher filter";
                        break;
                    default:
                        // A formula type missing from this list raises NotImplementedException
                        // from inside this catch block. The sibling catch clauses, including the
                        // generic one, do not catch it, so it leaves OnSaveInstance after the
                        // finally block runs.
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during variable {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(), wVariableEx.VariableName, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowStepFormulaMalformedException wStepEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;
                switch (wStepEx.FormulaType)
                {
                    case Names.userListSelector:
                        formulaName = "User list selector";
                        break;
                    case Names.userListItemSelector:
                        formulaName = "User list item selector";
                        break;
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during step {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(), wStepEx.StepTitle, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowVariableConditionMalformedException wVariableEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;

                switch (wVariableEx.VariableConditionFormulaType)
                {
                    case ModelVariable.VariableConditionFormulaTypes.VariableEnabled:
                        formulaName = "Variable visibility";
                        break;
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during variable {0} for {1} condition formula evaluation. Please report data in this message to your document designer.".translate(), wVariableEx.VariableName, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowStepConditionMalformedException wStepEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;

                switch (wStepEx.StepConditionFormulaType)
                {
                    case ModelStep.StepConditionFormulaTypes.DetailsStepCheck:
                        formulaName = "Repeated step check";
                        break;
                    case ModelStep.StepConditionFormulaTypes.StepCheck:
                        formulaName = "Step check";
                        break;
                    case ModelStep.StepConditionFormulaTypes.StepEnabled:
                        formulaName = "Step visibility";
                        break;
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during step {0} for {1} condition formula evaluation. Please report data in this message to your document designer.".translate(), wStepEx.StepTitle, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfPhotosException photoEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of photos exceeded. The limit is {0} photos.".translate(), photoEx.MaxNumberOfPhotos));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfSignaturesException photoEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of signatures exceeded. The limit is {0} signatures.".translate(), photoEx.MaxNumberOfSignatures));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfGPSException gpsEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of GPS exceeded. The limit is {0} GPS.".translate(), gpsEx.MaxNumberOfGPS));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfUserListSearchersException searcherEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of user list searchers exceeded. The limit is {0} user list searchers.".translate(), searcherEx.MaxNumberOfUserListSearchers));
                builder.Create().Show();
            }
            catch (WorkflowValidationException validationEx)
            {
                string errorMessage = string.Empty;

                foreach(var itemEx in validationEx.ItemExceptions)
                {
                    foreach(var errorCode in itemEx.Errors)
                    {
                        errorMessage += string.Format(ValidationMessages.ValidationCodesAndMessages[errorCode].translate(), itemEx.VariableLabel ?? itemEx.VariableName) + Environment.NewLine;
                    }
                }

                // TrimEnd strips every trailing carriage-return and line-feed character, which
                // drops the separator after the last line. With no items or no codes the dialog
                // message is empty.
                errorMessage = errorMessage.TrimEnd(Environment.NewLine.ToCharArray());

                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(errorMessage);
                builder.Create().Show();
            }
            catch (WorkflowUserListAlreadyPresentInRepeaterException)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage("There is another row with these features. Please retry and edit data accordingly.".translate());
                builder.Create().Show();
            }
            catch (WorkflowUserListMandatoryFieldsException mandatoryEx)
            {
                string errorMessage = string.Empty;

                foreach (var mandatoryField in mandatoryEx.MandatoryFieldsVariables)
                {
                    if (string.IsNullOrWhiteSpace(mandatoryField.Value))
                    {
                        errorMessage += string.Format("The user list field {0} is mandatory. No rule defined on {0}.".translate(), mandatoryField.Key) + Environment.NewLine;
                    }
                    else
                    {
                        errorMessage += string.Format("The user list field {0} is mandatory. Please fill {1}.".translate(), mandatoryField.Key, mandatoryField.Value) + Environment.NewLine;
                    }
                }

                errorMessage = errorMessage.TrimEnd(Environment.NewLine.ToCharArray());

                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(errorMessage);
                builder.Create().Show();
            }
            catch (WorkflowUserListNotFoundException userListNotFound)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("User list {0} not found.".translate(), userListNotFound.UserListCode));
                builder.Create().Show();
            }
            catch (WorkflowUserListVariableAssociationException userListVariableAssociationEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Variable {0} cannot be stored in field {1} of user list {2}. Please contact your document designer to fix this issue.".translate(), userListVariableAssociationEx.VariableName, userListVariableAssociationEx.FieldName, userListVariableAssociationEx.UserListCode));
                builder.Create().Show();
            }
            catch (Exception ex)
            {
                if (App.Instance.Db.IsTransactionAlive)
                {
                    App.Instance.Db.RollbackTransaction();
                }

                _Activity.ManageException(ex);
            }
            finally
            {
                _Activity.HideInfoPanel();
            }
        }

        /// <summary>
        /// Aborts the instance only after the user confirms in a non-cancelable dialog; the method
        /// itself returns as soon as the dialog is shown. On Yes, the step's abort data is saved in
        /// a transaction, the event is marked ABORTED and the form closes with a sync request. A
        /// failure before Close goes to ManageException and leaves the form open.
        /// </summary>
        public void OnAbortInstance(IFirstLevelState step)
        {
            AlertDialog alert = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
            alert.SetCancelable(false);
            alert.SetTitle(MPApp.Lang.GetTranslation("Confirm"));
            alert.SetMessage(MPApp.Lang.GetTranslation("Do you really want to abort this instance and its associated event?"));
            alert.SetButton(MPApp.Lang.GetTranslation("Yes"), async (sender, eventArgs) =>
            {
                try
                {
                    _Activity.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Wait"));
                    // AbortAsync supplies the data written here, so an aborted instance is
                    // persisted through the same WorkflowSaveManager path as a saved one.
                    IWorkflowSaveData data = await step.AbortAsync();
                    App.Instance.Db.BeginTransaction("SaveWorkflow");
                    await new WorkflowSaveManager(data, App.Instance.Db).Save();
                    App.Instance.Db.CommitTransaction();
                    if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                    {
                        // Here the status is set before the instance is attached to the event, the
                        // reverse of the order used in OnSaveInstance.
                        Event.SetEventStatus(eventId ,TEventStatus.ABORTED);
                        Event.SetUiInstanceInEvent(data.Instance.UiInstance, eventId);
                    }
                    else
                    {
                        Event.SetEventStatusFromInstanceUi(data.Instance.UiInstance, TEventStatus.ABORTED);
                    }

                    // Logged only after the commit and the event update succeed. The entry carries
                    // the model revision id from the initializer, the instance and the current
                    // step id.
                    MPApp.Instance.SerilogLogger.Information(String.Format("Eliminazione workflow (Abort). [Id: {0},UiInstance: {1}, CurrentStepId: {2}]",
                                                                            this._WorkflowManagerInitializer.GetIdModelRevision(), data.Instance.UiInstance, step.Id));

                   
                    this.Close(true, data.Instance.UiInstance);
                }
                catch (Exception e)
                {
                    App.Instance.Db.RollbackTransaction();
                    _Activity.ManageException(e);
                }
                finally
                {
                    _Activity.HideInfoPanel();
                }
            });
            // No does nothing beyond letting the dialog close.
            alert.SetButton2(MPApp.Lang.GetTranslation("No"), (sender, eventArgs) =>
            {

            });
            alert.Show();
        }

        /// <summary>
        /// With confirmation true, the returned task completes once the dialog is shown, not when
        /// suspension finishes; the save then runs from the Yes click. With false, the suspension
        /// runs at once and the task completes when OnSuspendInstanceInternal does.
        /// </summary>
        public async Task OnSuspendInstance(IFirstLevelState step, bool confirmation = true)
        {
            if (confirmation)
            {
                AlertDialog alert = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
                alert.SetCancelable(false);
                alert.SetTitle(MPApp.Lang.GetTranslation("Confirm"));
                alert.SetMessage(MPApp.Lang.GetTranslation("Do you want to suspend the workflow?"));
                alert.SetButton(MPApp.Lang.GetTranslation("Yes"), async (sender, eventArgs) =>
                {
                    await OnSuspendInstanceInternal(step);
                });
                alert.SetButton2(MPApp.Lang.GetTranslation("No"), (sender, eventArgs) =>
                {

                });
                alert.Show();
            }
            else
            {
                await OnSuspendInstanceInternal(step);
            }
        }

        /// <summary>
        /// Same flow as OnSaveInstance, except that after a successful save it logs and leaves the
        /// form with a sync request. The save path marks the event DONE.
        /// </summary>
        private async Task OnSuspendInstanceInternal(IFirstLevelState step)
        {
            try
            {
                // Unlike OnSaveInstance, this path never shows the wait panel, although its
                // finally block still hides it.
                CheckRuntimeLimitRules(step);

                IWorkflowSaveData data = await step.SaveAsync(true);
                App.Instance.Db.BeginTransaction("SaveWorkflow");
                await new WorkflowSaveManager(data, App.Instance.Db).Save();
                App.Instance.Db.CommitTransaction();

                if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                {
                    Event.SetEventStatus(eventId, TEventStatus.DONE);
                    Event.SetUiInstanceInEvent(data.Instance.UiInstance, eventId);
                }
                else
                {
                    Event.SetEventStatusFromInstanceUi(data.Instance.UiInstance, TEventStatus.DONE);
                }

                MPApp.Instance.SerilogLogger.Information(String.Format("Sospensione workflow. [IdModelRevision: {0}, UiInstance:{1}, CurrentStepId: {2}]", 
                                                            this._WorkflowManagerInitializer.GetIdModelRevision(), data.Instance.UiInstance, step.Id));


                // Close runs only after the commit, the event update and the log entry. Any
                // earlier failure keeps the user in the form with a dialog. SyncAfterExit true
                // adds the "Sync" extra to the redirect intent.
                this.Close(true, data.Instance.UiInstance);
            }
            catch (WorkflowBlockingConditionNotFulfilledException e)
            {
                ManageBlockingCondition(e);
            }
            catch (WorkflowConfirmationNeededException<Task<IWorkflowSaveData>> ex)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(ex.Message);
                builder.SetPositiveButton("Ok".translate(), async (o, e) =>
                {
                    _Activity.ShowInfoPanelWait("Please wait loading data".translate());
                    try
                    {
                        IWorkflowSaveData data = await Task.Run(() => ex.PositiveConfirmation().Result);
                        App.Instance.Db.BeginTransaction("SaveWorkflow");
                        await new WorkflowSaveManager(data, App.Instance.Db).Save();
                        App.Instance.Db.CommitTransaction();
                        if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                        {
                            Event.SetUiInstanceInEvent(data.Instance.UiInstance, eventId);
                            Event.SetEventStatus(eventId, TEventStatus.DONE);
                        }
                        else
                        {
                            Event.SetEventStatusFromInstanceUi(data.Instance.UiInstance, TEventStatus.DONE);
                        }
                    }
                    catch (Exception saveEx)
                    {
                        // The outer catch blocks of this method do not see failures from this
                        // async void click handler, so an open transaction is rolled back here and
                        // the first inner exception of an AggregateException is reported.
                        App.Instance.Db.RollbackTransaction();
                        _Activity.ManageException(saveEx is AggregateException aggregateEx ? aggregateEx.InnerExceptions[0] : saveEx);
                    }
                    finally
                    {
                        _Activity.HideInfoPanel();
                    }
                });

                builder.SetNegativeButton("Cancel".translate(), async (s, e) =>
                {
                    await ex.NegativeConfirmation();
                });

                builder.Create().Show();
            }
            catch (WorkflowVariableFormulaMalformedException wVariableEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;
                switch (wVariableEx.FormulaType)
                {
                    case Names.onValidate:
                        formulaName = "Validate";
                        break;
                    case Names.onFormat:
                        formulaName = "Format";
                        break;
                    case Names.onDefaultValue:
                        formulaName = "Default value";
                        break;
                    case Names.onAutoCompiling:
                        formulaName = "Auto compiling";
                        break;
                    case Names.onAutoCompilingFilter:
                        formulaName = "Auto compiling filter";
                        break;
                    case Names.userListSearcherSelector:
                        formulaName = "User list searcher selector";
                        break;
                    case Names.userListSearcherFilter:
                        formulaName = "User list searcher filter";
                        break;
                    // This mapping and the one in OnSaveInstance are separate copies with the same
                    // escaping NotImplementedException, so a new formula type has to be added to
                    // both.
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during variable {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(), wVariableEx.VariableName, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowStepFormulaMalformedException wStepEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;
                switch (wStepEx.FormulaType)
                {
                    case Names.userListSelector:
                        formulaName = "User list selector";
                        break;
                    case Names.userListItemSelector:
                        formulaName = "User list item selector";
                        break;
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during step {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(), wStepEx.StepTitle, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowVariableConditionMalformedException wVariableEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;

                switch (wVariableEx.VariableConditionFormulaType)
                {
                    case ModelVariable.VariableConditionFormulaTypes.VariableEnabled:
                        formulaName = "Variable visibility";
                        break;
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during variable {0} for {1} condition formula evaluation. Please report data in this message to your document designer.".translate(), wVariableEx.VariableName, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowStepConditionMalformedException wStepEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());

                string formulaName = null;

                switch (wStepEx.StepConditionFormulaType)
                {
                    case ModelStep.StepConditionFormulaTypes.DetailsStepCheck:
                        formulaName = "Repeated step check";
                        break;
                    case ModelStep.StepConditionFormulaTypes.StepCheck:
                        formulaName = "Step check";
                        break;
                    case ModelStep.StepConditionFormulaTypes.StepEnabled:
                        formulaName = "Step visibility";
                        break;
                    default:
                        throw new NotImplementedException();
                }
                builder.SetMessage(string.Format("There was an error during step {0} for {1} condition formula evaluation. Please report data in this message to your document designer.".translate(), wStepEx.StepTitle, formulaName.translate()));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfPhotosException photoEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of photos exceeded. The limit is {0} photos.".translate(), photoEx.MaxNumberOfPhotos));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfSignaturesException photoEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of signatures exceeded. The limit is {0} signatures.".translate(), photoEx.MaxNumberOfSignatures));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfGPSException gpsEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of GPS exceeded. The limit is {0} GPS.".translate(), gpsEx.MaxNumberOfGPS));
                builder.Create().Show();
            }
            catch (WorkflowExceededNumberOfUserListSearchersException searcherEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Number of user list searchers exceeded. The limit is {0} user list searchers.".translate(), searcherEx.MaxNumberOfUserListSearchers));
                builder.Create().Show();
            }
            catch (WorkflowValidationException validationEx)
            {
                string errorMessage = string.Empty;

                foreach (var itemEx in validationEx.ItemExceptions)
                {
                    foreach (var errorCode in itemEx.Errors)
                    {
                        errorMessage += string.Format(ValidationMessages.ValidationCodesAndMessages[errorCode].translate(), itemEx.VariableLabel ?? itemEx.VariableName) + Environment.NewLine;
                    }
                }

                errorMessage = errorMessage.TrimEnd(Environment.NewLine.ToCharArray());

                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(errorMessage);
                builder.Create().Show();
            }
            catch (WorkflowUserListAlreadyPresentInRepeaterException)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage("There is another row with these features. Please retry and edit data accordingly.".translate());
                builder.Create().Show();
            }
            catch (WorkflowUserListMandatoryFieldsException mandatoryEx)
            {
                string errorMessage = string.Empty;

                foreach (var mandatoryField in mandatoryEx.MandatoryFieldsVariables)
                {
                    if (string.IsNullOrWhiteSpace(mandatoryField.Value))
                    {
                        errorMessage += string.Format("The user list field {0} is mandatory. No rule defined on {0}.".translate(), mandatoryField.Key) + Environment.NewLine;
                    }
                    else
                    {
                        errorMessage += string.Format("The user list field {0} is mandatory. Please fill {1}.".translate(), mandatoryField.Key, mandatoryField.Value) + Environment.NewLine;
                    }
                }

                errorMessage = errorMessage.TrimEnd(Environment.NewLine.ToCharArray());

                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(errorMessage);
                builder.Create().Show();
            }
            catch (WorkflowUserListNotFoundException userListNotFound)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("User list {0} not found.".translate(), userListNotFound.UserListCode));
                builder.Create().Show();
            }
            catch (WorkflowUserListVariableAssociationException userListVariableAssociationEx)
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
                builder.SetTitle("Warning".translate());
                builder.SetMessage(string.Format("Variable {0} cannot be stored in field {1} of user list {2}. Please contact your document designer to fix this issue.".translate(), userListVariableAssociationEx.VariableName, userListVariableAssociationEx.FieldName, userListVariableAssociationEx.UserListCode));
                builder.Create().Show();
            }
            catch (Exception ex)
            {
                if (App.Instance.Db.IsTransactionAlive)
                {
                    App.Instance.Db.RollbackTransaction();
                }

                _Activity.ManageException(ex);
            }
            finally
            {
                _Activity.HideInfoPanel();
            }
        }
        
        /// <summary>
        /// Shows the exception's own message, untranslated, under a translated "Warning" title.
        /// </summary>
        private void ManageBlockingCondition(WorkflowBlockingConditionNotFulfilledException ex)
         {
            AlertDialog.Builder builder = new AlertDialog.Builder(_Activity);
            builder.SetTitle("Warning".translate());

            builder.SetMessage(ex.Message);
            builder.Create().Show();
        }

        /// <summary>
        /// Leaves the form without saving once the user confirms. Close gets false, so no "Sync"
        /// extra is added. The UiInstance comes from the initializer because this path has no save
        /// data.
        /// </summary>
        public void OnCancelInstance()
        {
            AlertDialog alert = new AlertDialog.Builder(MPApp.Instance.mainActivity).Create();
            alert.SetCancelable(false);
            alert.SetTitle(MPApp.Lang.GetTranslation("Confirm"));
            alert.SetMessage(MPApp.Lang.GetTranslation("Cancel operation losing changes?"));
            alert.SetButton(MPApp.Lang.GetTranslation("Yes"), (sender, eventArgs) =>
            {
                try
                {
                    _Activity.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Wait"));

                    MPApp.Instance.SerilogLogger.Information(String.Format("Uscita workflow senza salvare. [IdModelRevision: {0}, UiInstance: {1}",
                                                                                this._WorkflowManagerInitializer.GetIdModelRevision(), this._WorkflowManagerInitializer.GetUiInstance()));

                    // Even without saving, Close still stops workflow GPS and unlocks the instance
                    // through ClosingOperation.
                    this.Close(false, _WorkflowManagerInitializer.GetUiInstance());
                }
                catch (Exception ex)
                {
                    _Activity.ManageException(ex);
                }
                finally
                {
                    _Activity.HideInfoPanel();
                }
            });
            alert.SetButton2(MPApp.Lang.GetTranslation("No"), (sender, eventArgs) =>
            {

            });
            alert.Show();
        }

        /// <summary>
        /// Saves, then exits, possibly through the PDF flow. Unlike the other save paths, it runs
        /// no runtime limit check and shows no dialogs for workflow exceptions. Every failure is
        /// rethrown, so the caller must report it.
        /// </summary>
        public async Task OnSaveAndExitInstance(IFirstLevelState step, PdfSetting pdfSetting)
        {
            try
            {
                _Activity.ShowInfoPanelWait(App.Instance.Lang.GetTranslation("Wait"));
                IWorkflowSaveData data = await step.SaveAsync(false); // The instance will save as it is in edit mode, the UiRevision won't be updated and no Instance user list item will be saved.
                App.Instance.Db.BeginTransaction("SaveWorkflow");
                await new WorkflowSaveManager(data, App.Instance.Db).Save();
                App.Instance.Db.CommitTransaction();

                if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                {
                    Event.SetEventStatus(eventId, TEventStatus.DONE);
                    Event.SetUiInstanceInEvent(data.Instance.UiInstance, eventId);
                }
                else
                {
                    Event.SetEventStatusFromInstanceUi(data.Instance.UiInstance, TEventStatus.DONE);
                }

                MPApp.Instance.SerilogLogger.Information(String.Format("Workflow   completato. [IdModelRevision: {0}, UiInstance: {1}]",
                                                                        this._WorkflowManagerInitializer.GetIdModelRevision(), data.Instance.UiInstance));

                
                // The exit route depends on the saved instance's status and on the revision's PDF
                // setting.
                CheckPdfRequestAndExit(data, pdfSetting);
            }
            catch (Exception e)
            {
                try
                {
                    App.Instance.Db.RollbackTransaction();
                }
                catch (InputException) //richiamo metodo perchè l'eccezione che arriva qui (se InputException)
                {
                    //sarà data da errore nel save (se avviene qualche errore)
                    //mentre quella che arriva in questa funzione sarara data da
                    //RolBack avvenuto su transazione non avviata perchè non vi sono step indietro dopo quello di questa quantità
                }

                // The caller receives the original failure, not any error raised by the rollback
                // attempt.
                throw e;
            }  
        }

        /// <summary>
        /// Leaves the form. It releases workflow resources and builds an intent for the activity
        /// type named in this activity's "RedirectActivity" extra. If asked, it adds a sync
        /// request; then it starts that activity and finishes this one. The cached current step
        /// state is cleared before the new activity starts.
        /// </summary>
        private void Close(bool SyncAfterExit, Guid uiInstance)
        {
            ClosingOperation(uiInstance);
           
            // Type.GetType resolves the type from its name string, so the redirect targets
            // whatever activity that stored name resolves to.
            Type timelineActivity = Type.GetType(_Activity.Intent.GetStringExtra("RedirectActivity"));
            Intent IntentExit = new Intent(this._Activity, timelineActivity);
            if (SyncAfterExit)
            {
                IntentExit.PutExtra("Sync", true);
                if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                {
                    // Only the three agenda activities receive "UiEventDoneList", a one-element
                    // string list holding the event id. Other redirect targets get only the "Sync"
                    // flag.
                    if (timelineActivity == typeof(ActivityAgenda) || timelineActivity == typeof(ActivityObjectGroupedAgenda) || timelineActivity == typeof(ActivityNoGroupingAgenda))
                    {
                        var uiEventDoneList = new List<String>();
                        uiEventDoneList.Add(eventId.ToString());
                        IntentExit.PutStringArrayListExtra("UiEventDoneList", uiEventDoneList);
                    }
                }

            }
          
            WorkflowRepository.Instance.WorkflowStateRepository.CleanCurrentStepState();
            this._Activity.StartActivity(IntentExit);


            this._Activity.Finish();
        }
        /// <summary>
        /// Follows the same sequence as Close and adds the PDF extras through SetPdf. Its agenda
        /// check lists only ActivityAgenda and ActivityObjectGroupedAgenda, so a redirect to
        /// ActivityNoGroupingAgenda gets no "UiEventDoneList" on this path.
        /// </summary>
        public void CloseAndRequestPDF(bool SyncAfterExit, Guid UiInstance)
        {
            ClosingOperation(UiInstance);

            Type timelineActivity = Type.GetType(_Activity.Intent.GetStringExtra("RedirectActivity"));

            Intent IntentExit = new Intent(this._Activity, timelineActivity);
            if (SyncAfterExit)
            {
                IntentExit.PutExtra("Sync", true);
                if (_WorkflowManagerInitializer.GetUiEvent() is System.Guid eventId)
                {
                    if (timelineActivity == typeof(ActivityAgenda) || timelineActivity == typeof(ActivityObjectGroupedAgenda))
                    {
                        var uiEventDoneList = new List<String>();
                        uiEventDoneList.Add(eventId.ToString());
                        IntentExit.PutStringArrayListExtra("UiEventDoneList", uiEventDoneList);
                    }
                }

            }
            // The extras are placed on the intent before StartActivity, because the started
            // activity reads them from that intent.
            SetPdf(IntentExit, UiInstance);

            WorkflowRepository.Instance.WorkflowStateRepository.CleanCurrentStepState();
            this._Activity.StartActivity(IntentExit);
            this._Activity.Finish();

        }

        /// <summary>
        /// Sets "GetPdf" to true and puts the instance id as a string under "UiInstance" on the
        /// intent.
        /// </summary>
        private void SetPdf (Intent FinishIntent, Guid UiInstance)
        {
            FinishIntent.PutExtra("GetPdf", true);
            FinishIntent.PutExtra("UiInstance",UiInstance.ToString());
        }

        /// <summary>
        /// Shared first step of both exit methods. Guid.Empty skips the unlock, so a call without
        /// an instance id only stops GPS.
        /// </summary>
        private void ClosingOperation(Guid UiInstance)
        {
            // Stops the GPS service for workflow mode, passing the same mode value as both
            // arguments.
            MPApp.Instance.GpsService.StopFromMode(Enums.Settings.CustomSettings.CustomSettingValues.PdaGpsMode.WorkflowMode, Enums.Settings.CustomSettings.CustomSettingValues.PdaGpsMode.WorkflowMode);

            if (UiInstance != Guid.Empty)
            {
                Instance.SetLockInstance(UiInstance, false);
            }
        }

        /// <summary>
        /// Chooses the exit route after a save. An instance whose CdStatus is anything but "CLOSED"
        /// closes with sync and no PDF. A closed instance follows the PDF setting: OnRequest asks
        /// the user, Always requests the PDF, and any other setting closes with sync.
        /// </summary>
        public void CheckPdfRequestAndExit(IWorkflowSaveData data, PdfSetting pdfSetting)
        {
            if(data.Instance.CdStatus != "CLOSED")
            {
                Close(true, data.Instance.UiInstance);
            }
            else if (pdfSetting.PdfRequest == Enums.Model.Revision.PdfRequestSettingEnum.OnRequest)
            {
                // The dialog is built inside RunOnUiThread, so it is created on the activity's UI
                // thread whatever thread reaches this point. Both of its buttons close the form
                // with sync.
                this._Activity.RunOnUiThread(() =>
                {
                    OpenPdfRequestDialog(data.Instance.UiInstance);
                });
            }
            else if (pdfSetting.PdfRequest == Enums.Model.Revision.PdfRequestSettingEnum.Always)
            {
                CloseAndRequestPDF(true, data.Instance.UiInstance);
            }
            else
            {
                Close(true, data.Instance.UiInstance);
            }
        }

        /// <summary>
        /// The dialog is non-cancelable, so the form closes only through Yes (close and request the
        /// PDF) or No (close only).
        /// </summary>
        private void OpenPdfRequestDialog(Guid uiInstance)
        {
            AlertDialog alert = new AlertDialog.Builder(this._Activity).Create();
            alert.SetCancelable(false);
            alert.SetTitle(App.Instance.Lang.GetTranslation("Confirm"));
            alert.SetMessage(App.Instance.Lang.GetTranslation("Do you want to open the pdf document?"));
            alert.SetButton(App.Instance.Lang.GetTranslation("Yes"), (sender, eventArgs) =>
            {
                CloseAndRequestPDF(true, uiInstance);
            });
            alert.SetButton2(App.Instance.Lang.GetTranslation("No"), (sender, eventArgs) =>
            {
                Close(true, uiInstance);
            });

            alert.Show();
        }

        /// <summary>
        /// Checks the step's component counts against the user's payment profile rules and throws
        /// InputException listing the exceeded limits. Only rules flagged CheckAtRuntime with a
        /// non-null Limit count, and disabled ones are skipped. Example: with a photo rule of Limit
        /// 5, five photos pass and six fail, because the test is strictly greater than.
        /// </summary>
        private void CheckRuntimeLimitRules(IStepStateBase step)
        {
            bool acceptSave = true;
            var errorMessage = String.Empty;

            var pdaWorkflowRuleList = App.Instance.AuthenticatedUser.PaymentProfileRules.WorkflowRules.Where(r => r.CheckAtRuntime && r.Limit != null).ToList();
            foreach (var pdaWorkflowRulkeItem in pdaWorkflowRuleList)
            {
                if (pdaWorkflowRulkeItem.Enabled == false)
                    continue;

                int realComponentValueCount = 0;

                switch (pdaWorkflowRulkeItem.Component)
                {
                    case Enums.Model.PaymentProfile.ComponentType.Photo:
                        realComponentValueCount = step.GetNumberOfPhotos();
                        break;
                    case Enums.Model.PaymentProfile.ComponentType.Signature:
                        realComponentValueCount = step.GetNumberOfSignatures();
                        break;
                    case Enums.Model.PaymentProfile.ComponentType.UserListSearcher:
                        realComponentValueCount = step.GetNumberOfUserListSearchers();
                        break;
                    case Enums.Model.PaymentProfile.ComponentType.GPS:
                        realComponentValueCount = step.GetNumberOfGPS();
                        break;
                    default:
                        // A component type not listed above returns from the whole method. Later
                        // rules are not examined and nothing is thrown, even when earlier rules
                        // already exceeded their limits.
                        return;
                }

                if (realComponentValueCount > pdaWorkflowRulkeItem.Limit)
                {
                    acceptSave = false;
                    var componentMessage = App.Instance.Lang.GetTranslation(pdaWorkflowRulkeItem.Component.ToString());
                    // Each exceeded rule adds a translated line naming the translated component,
                    // the profile name and the limit. All lines are gathered before throwing, so
                    // one exception reports every violation found so far.
                    errorMessage += App.Instance.Lang.GetTranslation("Number of {0} component exceeded in {1} profile. The limit is {2}.", componentMessage, App.Instance.AuthenticatedUser.PaymentProfileRules.Name, pdaWorkflowRulkeItem.Limit);
                    errorMessage += Environment.NewLine;
                }
            }

            if (!acceptSave)
            {
                // The message still ends with the newline added after its last line.
                throw new InputException(errorMessage);
            }
        }
    }
}
