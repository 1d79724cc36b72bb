/*
 * Runs an async action and turns known workflow exceptions into warning dialogs on the given
 * AppForm. Each message is translated with the translate extension. Formula errors map the failing
 * formula kind to a readable label before it is inserted into the message. Any other exception
 * goes to the form's ManageException.
 */
using Android.App;
using Android.Content;
using TaltaTor.Core.Utils.Strings;
using System;
using System.Threading.Tasks;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Workflow.Exceptions;

namespace ValvaRex.Utils
{
    public class WorkflowControlExceptionManager
    {
        /// <summary>
        /// The action is awaited inside the try, so exceptions thrown after its first await are
        /// caught here too.
        /// </summary>
        public static async Task ManageWorkflowControlException(Func<Task> action, AppForm context)
        {
            try
            {
                await action();
            }
            catch (WorkflowVariableFormulaMalformedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(context);
                dialogBuilder.SetTitle("Warning".translate());

                string formulaType = null;

                // The label chosen here is translated separately when it is formatted into the
                // message, so a translation entry is needed for each label.
                switch (ex.FormulaType)
                {
                    case Names.onValidate:
                        formulaType = "Validate";
                        break;
                    case Names.onFormat:
                        formulaType = "Format";
                        break;
                    case Names.onDefaultValue:
                        formulaType = "Default value";
                        break;
                    case Names.onAutoCompiling:
                        formulaType = "Auto compiling";
                        break;
                    case Names.onAutoCompilingFilter:
                        formulaType = "Auto compiling filter";
                        break;
                    case Names.userListSearcherSelector:
                        formulaType = "User list searcher selector";
                        break;
                    case Names.userListSearcherFilter:
                        formulaType = "User list searcher filter";
                        break;
                    default:
                        // Only the formula kinds listed above are accepted. An exception thrown
                        // inside a catch block is not caught by the sibling catch clauses, so it
                        // propagates to the caller.
                        throw new NotImplementedException();
                }

                // {0} becomes the variable name and {1} the translated formula label. For example,
                // "Validate" for onValidate.
                dialogBuilder.SetMessage(string.Format("There was an error during variable {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(),
                    ex.VariableName, formulaType.translate()));

                // Creating and showing the dialog is posted to the UI thread of the form.
                context.RunOnUiThread(() =>
                {
                    dialogBuilder.Create().Show();
                });
            }
            catch (WorkflowStepFormulaMalformedException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(context);
                dialogBuilder.SetTitle("Warning".translate());

                string formulaType = null;

                // Step formulas accept only the two selector kinds. Any other kind throws, as in
                // the variable case.
                switch (ex.FormulaType)
                {
                    case Names.userListSelector:
                        formulaType = "User list selector";
                        break;
                    case Names.userListItemSelector:
                        formulaType = "User list item selector";
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // {0} becomes the step title instead of a variable name.
                dialogBuilder.SetMessage(string.Format("There was an error during step {0} for {1} formula evaluation. Please report data in this message to your document designer.".translate(),
                    ex.StepTitle, formulaType.translate()));

                context.RunOnUiThread(() =>
                {
                    dialogBuilder.Create().Show();
                });
            }
            catch (WorkflowUserListAlreadyPresentInRepeaterException)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(context);
                dialogBuilder.SetTitle("Warning".translate());

                // This message has no placeholders and is passed through translate only.
                dialogBuilder.SetMessage("There is another row with these features. Please retry and edit data accordingly.".translate());

                context.RunOnUiThread(() =>
                {
                    dialogBuilder.Create().Show();
                });
            }
            catch (WorkflowUserListSearcherRepositoryException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(context);
                dialogBuilder.SetTitle("Warning".translate());

                dialogBuilder.SetMessage(string.Format("User list searcher {0} has encountered an error filtering its values. Please contact your document designer to fix this issue.".translate(),
                    ex.VariableName));

                context.RunOnUiThread(() =>
                {
                    dialogBuilder.Create().Show();
                });
            }
            catch (WorkflowUserListNotFoundException ex)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(context);
                dialogBuilder.SetTitle("Warning".translate());

                // {0} is the missing list's UserListCode.
                dialogBuilder.SetMessage(string.Format("User list {0} not found.".translate(), ex.UserListCode));

                dialogBuilder.Create().Show();
            }
            catch (Exception ex)
            {
                // The general catch comes last, so the specific handlers above take precedence
                // over it.
                context.ManageException(ex);
            }
        }
    }
}
