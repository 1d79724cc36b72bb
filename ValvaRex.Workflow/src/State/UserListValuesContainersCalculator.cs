/*
 * Builds the user-list value containers for a workflow step by running each user-list definition's
 * selector formulas against a data container made from the previous steps and variables. For each
 * definition it gets a list code and an item code, rejects duplicates inside repeater steps, and
 * then either reuses the last container for that pair from earlier steps or loads the list's
 * properties from the repository. CreateAsync is the only public entry point and does the setup,
 * and CreateAsyncInternal does the per-definition loop. A step with no definitions gets the shared
 * NullUserListValuesContainers instance instead of an empty collection.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Deserializer;

using Conditions;
using IModel = ValvaRex.Workflow.DocumentModel.IModel;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Holds its dependencies only and no per-call state, so one instance can serve several steps;
    /// each call builds its own list and data container.
    /// </summary>
    internal class UserListValuesContainersCalculator : IUserListValuesContainersCalculator
    {
        private readonly ICenter _Center;
        private readonly IUser _User;
        private readonly IModel _Model;
        private readonly IUserListValuesRepository _UserListValuesRepository;
        private readonly IFormula _Formula;
        private readonly IDeserializerFactory _DeserializerFactory;

        public UserListValuesContainersCalculator(
            IModel model,
            ICenter center,
            IUser user,
            IUserListValuesRepository userListValuesRepository,
            IFormula formula,
            IDeserializerFactory deserializerFactory)
        {
            // All six dependencies are required, so later code uses the fields without null
            // checks.
            Condition.Requires(model, "model").IsNotNull();
            Condition.Requires(center, "center").IsNotNull();
            Condition.Requires(user, "user").IsNotNull();
            Condition.Requires(userListValuesRepository, "userListValuesRepository").IsNotNull();
            Condition.Requires(formula, "formula").IsNotNull();
            Condition.Requires(deserializerFactory, "deserializerFactory").IsNotNull();

            _Model = model;
            _Center = center;
            _User = user;
            _UserListValuesRepository = userListValuesRepository;
            _Formula = formula;
            _DeserializerFactory = deserializerFactory;
        }

        /// <summary>
        /// Only step and the describer array are checked here; previousVariableDescribers is passed
        /// straight into the data container builder.
        /// </summary>
        public async Task<IUserListValuesContainers> CreateAsync(
            ICommonStep step,
            IStepBaseDescriber[] orderedPreviousStepsDescribers,
            IEnumerable<IVariableDescriber> previousVariableDescribers)
        {
            Condition.Requires(step, "step").IsNotNull();
            Condition.Requires(orderedPreviousStepsDescribers, "orderedPreviousStepsDescribers").IsNotNull();

            // A missing definitions object short-circuits before any formula runs or any data
            // container is built.
            if (step.StepDescriber.UserListsDefinitions == null)
            {
                return NullUserListValuesContainers.Instance;
            }

            // The container holds the values the selector formulas can read, built from the user,
            // center, model, earlier steps and variables.
            DataContainer container = new DataContainerBuilder(_User, _Center, _Model)
                .CreateForUserListFormula(orderedPreviousStepsDescribers, previousVariableDescribers, step);

            // The repetition index is passed only when the step is an IRepeatedStep, and is null
            // otherwise; the repeater duplicate checks below read it with index.Value.
            return await CreateAsyncInternal(
                step.StepDescriber,
                orderedPreviousStepsDescribers,
                container,
                step is IRepeatedStep ? (int?)(step as IRepeatedStep).Index : null);
        }

        private async Task<IUserListValuesContainers> CreateAsyncInternal(
            IStepBaseDescriber stepdescriber,
            IStepBaseDescriber[] orderedPreviousStepsDescribers,
            DataContainer dataContainer,
            int? index)
        {
            List<IUserListValuesContainer> usersListsValues = new List<IUserListValuesContainer>();

            // A null or empty definition list also returns the null-object instance, so callers
            // never receive an empty UserListValuesContainers.
            if (stepdescriber.UserListsDefinitions.StepUserList == null ||
                stepdescriber.UserListsDefinitions.StepUserList.Count == 0)
            {
                return NullUserListValuesContainers.Instance;
            }

            foreach (StepUserListDefinition stepuserListDefinition in stepdescriber.UserListsDefinitions.StepUserList)
            {
                // Both codes start as null so a formula that yields no value leads to the
                // placeholder branch below.
                string userListCode = null;
                string userListValueCode = null;

                try
                {
                    userListCode = _Formula.ExecuteStepSelectUserListEventExpression(
                        stepuserListDefinition.UserListSelectorFormula,
                        dataContainer).Value;
                }
                catch (Exception e)
                {
                    // Any exception from the list selector formula is wrapped with the formula
                    // text and the step's id and title, so the failing definition can be found.
                    throw new WorkflowStepFormulaMalformedException(
                        stepuserListDefinition.UserListSelectorFormula,
                        stepdescriber.IdStep,
                        stepdescriber.Title,
                        e);
                }

                try
                {
                    userListValueCode = _Formula.ExecuteStepSelectUserListItemEventExpression(
                        stepuserListDefinition.UserListItemSelectorFormula,
                        dataContainer).Value;
                }
                catch (Exception e)
                {
                    // Same wrapping as above, for the item selector formula.
                    throw new WorkflowStepFormulaMalformedException(
                        stepuserListDefinition.UserListItemSelectorFormula,
                        stepdescriber.IdStep,
                        stepdescriber.Title,
                        e);
                }

                // If either code is null, a container is still added that carries only the alias.
                // For example, a list code of "A" with a null item code still gives one entry, so
                // every definition yields exactly one container in order.
                if (userListCode == null || userListValueCode == null)
                {
                    usersListsValues.Add(
                        new UserListValuesContainer(null, null, stepuserListDefinition.Alias, null));
                }
                else
                {
                    // The duplicate checks run only when the step describer is a repeater.
                    IRepeaterStepDescriber rs = stepdescriber as IRepeaterStepDescriber;

                    if (rs != null)
                    {
                        // User cannot be duplicated on repeater steps containing the 'Read/Write mode'
                        if (stepuserListDefinition.UserListWriteSettings != null)
                        {
                            if (_Model.IsUserListAlreadyPresentInRepetition(
                                userListCode,
                                userListValueCode,
                                rs,
                                index.Value))
                            {
                                throw new WorkflowUserListAlreadyPresentInRepeaterException(userListCode, userListValueCode);
                            }
                        }
                        // User can be duplicated on repeater steps containing the 'Readonly mode'
                        // The duplication should indicates an 'Add' or 'Delete' action
                        else
                        {
                            // The read-only check passes InsertOrUpdate, Delete and AddAndDelete
                            // to the model's presence check, while the write-mode check above
                            // passes no actions.
                            if (_Model.IsUserListAlreadyPresentInRepetition(
                                userListCode,
                                userListValueCode,
                                rs,
                                index.Value,
                                new InstanceUsersListChangeAction[] {
                                    InstanceUsersListChangeAction.InsertOrUpdate,
                                    InstanceUsersListChangeAction.Delete,
                                    InstanceUsersListChangeAction.AddAndDelete}))
                            {
                                throw new WorkflowUserListAlreadyPresentInRepeaterException(userListCode, userListValueCode);
                            }
                        }
                    }

                    IUserListValuesContainer uListValuesContainer = null;
                    // Looks for the latest container with this list and item code among the
                    // earlier steps, in the given order.
                    IUserListValuesContainer oldContainer = _Model.GetLastUserListValuesContainer(userListCode, userListValueCode, orderedPreviousStepsDescribers);

                    if (oldContainer == null)
                    {

                        // The repository call is synchronous, so Task.Run moves it to the thread
                        // pool and the loop awaits it before going on to the next definition.
                        IUserListValuesProperties properties = await Task
                            .Run<IUserListValuesProperties>(() =>
                            {
                                return _UserListValuesRepository
                                .GetUserListValuesProperties(_Center.IdCenter, _User.IdUser, userListCode, userListValueCode);
                            });

                        // A null result means the repository has no such list for this center and
                        // user, and the whole call fails here.
                        if (properties == null)
                        {
                            throw new WorkflowUserListNotFoundException(userListCode);
                        }

                        // A new container is built from the fetched properties, the item code and
                        // the deserializer factory.
                        uListValuesContainer = new UserListValuesContainer(
                            stepuserListDefinition.Alias,
                            stepuserListDefinition.UserListWriteSettings,
                            properties,
                            userListValueCode,
                            _DeserializerFactory);
                    }
                    else
                    {
                        // Builds the container from the earlier one with this definition's alias
                        // and write settings, without calling the repository.
                        uListValuesContainer = new UserListValuesContainer(
                            stepuserListDefinition.Alias,
                            stepuserListDefinition.UserListWriteSettings,
                            oldContainer);
                        }

                    usersListsValues.Add(uListValuesContainer);
                }
            }

            // Containers keep the same order as the definitions in StepUserList.
            return new UserListValuesContainers(usersListsValues);
        }
    }
}
