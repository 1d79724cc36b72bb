/*
 * Turns a model describer, its step and variable describers, and stored instance data into
 * document models. The constructor checks that all describers share the model's revision and that
 * each variable describer's step has a step describer. CreateNewModelAsync wraps the describer in
 * a model with no steps. Each CreateEditModelAsync overload checks the instance data against the
 * instance guid. It then feeds each instance step, with its describers and its filtered variables,
 * event objects or user-list data, through a FirstLevelStepBuilder. The built steps are awaited
 * one by one and wrapped in a Model together with the instance.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Describers;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Defines the <see cref="ModelBuilder" />.
    /// </summary>
    internal class ModelBuilder : IModelBuilder
    {
        /// <summary>
        /// Messages for the ArgumentException thrown by the validation checks; the step-id message
        /// at the end is shared by the constructor and every edit overload.
        /// </summary>
        private const string _StepsIdModelRevDifferentFromModelIdModelRevExceptionMessage = "One or more steps id model revision are different from the model id model revision";
        private const string _VariablesIdModelRevDifferentFromModelIdModelRevExceptionMessage = "One or more variables id model revision are different from the model id model revision";
        private const string _StepsUiInstanceDifferentFromInstanceUiInstanceExceptionMessage = "One or more steps instance guids are different from the instance guid";
        private const string _VariablesUiInstanceDifferentFromInstanceUiInstanceExceptionMessage = "One or more variables instance guids are different from the instance guid";
        private const string _VariableIdStepNotPresentInStepsIdSteps = "One or more variables step ids are not present in provided steps";

        /// <summary>
        /// Defines the _ModelDescriber.
        /// </summary>
        private readonly IModelDescriber _ModelDescriber;

        /// <summary>
        /// Defines the _StepDescribers.
        /// </summary>
        private readonly IEnumerable<IStepBaseDescriber> _StepDescribers;

        /// <summary>
        /// Defines the _VariableDescribers.
        /// </summary>
        private readonly IEnumerable<IVariableDescriber> _VariableDescribers;

        /// <summary>
        /// Defines the _DeserializerFactory.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;
        /// <summary>
        /// Passed unchanged into every Model this builder creates, whether new or edited.
        /// </summary>
        private readonly bool _CreatedFromAgenda;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelBuilder"/> class.
        /// </summary>
        /// <param name="modelDescriber">The modelDescriber<see cref="IModelDescriber"/>.</param>
        /// <param name="stepDescribers">The stepDescribers<see cref="IEnumerable{IStepBaseDescriber}"/>.</param>
        /// <param name="variableDescribers">The variableDescribers<see cref="IEnumerable{IVariableDescriber}"/>.</param>
        /// <param name="createdFromAgenda">The value indicating if the model was created with an agenda.</param>
        /// <param name="deserializerFactory">The deserializerFactory<see cref="IDeserializerFactory"/>.</param>
        public ModelBuilder(IModelDescriber modelDescriber,
                            IEnumerable<IStepBaseDescriber> stepDescribers,
                            IEnumerable<IVariableDescriber> variableDescribers,
                            bool createdFromAgenda,
                            IDeserializerFactory deserializerFactory)
        {
            // Null checks run first, because the Evaluate lambdas below dereference modelDescriber
            // and stepDescribers and would otherwise fail with a NullReferenceException instead of
            // a clear argument error.
            Condition.Requires(modelDescriber, "modelDescriber").IsNotNull();
            Condition.Requires(stepDescribers, "stepDescribers").IsNotNull();
            Condition.Requires(variableDescribers, "variableDescribers").IsNotNull();
            Condition.Requires(deserializerFactory, "deserializerFactory").IsNotNull();

            // All returns true for an empty sequence, so no describers passes; one describer whose
            // IdModelRevision differs from the model's makes the check throw ArgumentException
            // with the matching message.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(stepDescribers, "stepDescribers").Evaluate(s => s.All(i => i.IdModelRevision == modelDescriber.IdModelRevision), _StepsIdModelRevDifferentFromModelIdModelRevExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, "variableDescribers").Evaluate(v => v.All(i => i.IdModelRevision == modelDescriber.IdModelRevision), _VariablesIdModelRevDifferentFromModelIdModelRevExceptionMessage);
            // Each variable describer must point at an existing step describer: with step
            // describers for steps 1 and 2, a variable describer with IdStep 3 fails. The check
            // runs Any over the steps for every variable, so its cost grows with variables times
            // steps.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, "variableDescribers").Evaluate(v => v.All(i => stepDescribers.Any(s => s.IdStep == i.IdStep)), _VariableIdStepNotPresentInStepsIdSteps);

            // The sequences are stored as given, not copied into lists, so each edit call below
            // enumerates them again through Single and Where.
            _ModelDescriber = modelDescriber;
            _StepDescribers = stepDescribers;
            _VariableDescribers = variableDescribers;
            _DeserializerFactory = deserializerFactory;
            _CreatedFromAgenda = createdFromAgenda;
        }

        /// <summary>
        /// The CreateNewModelAsync. Creates a new empty model.
        /// </summary>
        /// <param name="uiInstance">The uiInstance<see cref="Guid"/>.</param>
        /// <returns>The <see cref="Task{IModel}"/>.</returns>
        public Task<IModel> CreateNewModelAsync(Guid uiInstance)
        {
            // Completes synchronously through Task.FromResult; the new model gets the caller's
            // guid, no instance object and an empty first-level step list, so the step describers
            // are not used here.
            return Task.FromResult<IModel>(new Model(_ModelDescriber, uiInstance, _CreatedFromAgenda, new FirstLevelSteps(new List<IFirstLevelStep>())));
        }

        /// <summary>
        /// The CreateEditModelAsync.
        /// </summary>
        /// <param name="instance">The instance<see cref="IInstance"/>.</param>
        /// <param name="instanceSteps">The instanceSteps<see cref="IEnumerable{IInstanceStep}"/>.</param>
        /// <param name="instanceVariables">The instanceVariables<see cref="IEnumerable{IInstanceVariable}"/>.</param>
        /// <returns>The <see cref="Task{IModel}"/>.</returns>
        public async Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables)
        {
            // These null checks guard the guid and step checks below, which enumerate the
            // sequences and read instance.UiInstance.
            Condition.Requires(instance, "instance").IsNotNull();
            Condition.Requires(instanceSteps, "instanceSteps").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();

            // Every stored step must carry the instance's guid, and every stored variable on the
            // next line as well; empty sequences pass.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceSteps, "instanceSteps").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _StepsUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _VariablesUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            // Only checks that each variable's step is among the supplied instance steps; whether
            // each step has a describer is found out in the loop through Single.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(v => v.All(i => instanceSteps.Any(s => s.IdStep == i.IdStep)), _VariableIdStepNotPresentInStepsIdSteps);

            var steps = new List<IFirstLevelStep>();

            foreach (var instanceStep in instanceSteps)
            {
                // Single throws InvalidOperationException when no step describer, or more than
                // one, has this IdStep, so a stored step without a describer stops the whole
                // build.
                var stepDescriber = _StepDescribers.Single(d => d.IdStep == instanceStep.IdStep);
                // A deferred filter; it is re-run over all variable describers each time the step
                // builder enumerates it.
                var currentStepVariableDescribers = _VariableDescribers.Where(v => v.IdStep == stepDescriber.IdStep);
                var firstLevelStepBuilder = new FirstLevelStepBuilder(stepDescriber, currentStepVariableDescribers, _DeserializerFactory);

                // Each step is awaited before the next starts, so the resulting list keeps the
                // order of instanceSteps; only the variables stored for this step id are passed
                // on.
                steps.Add(await firstLevelStepBuilder.CreateAsync(instanceStep, instanceVariables.Where(v => v.IdStep == instanceStep.IdStep)));
            }

            // Unlike the new-model path, the model gets the full instance object rather than a
            // bare guid.
            return new Model(_ModelDescriber, _CreatedFromAgenda, new FirstLevelSteps(steps), instance);
        }

        /// <summary>
        /// The CreateEditModelAsync.
        /// </summary>
        /// <param name="instance">The instance<see cref="IInstance"/>.</param>
        /// <param name="instanceSteps">The instanceSteps<see cref="IEnumerable{IInstanceStep}"/>.</param>
        /// <param name="instanceVariables">The instanceVariables<see cref="IEnumerable{IInstanceVariable}"/>.</param>
        /// <param name="eventObjects">The eventObjects<see cref="IEnumerable{IEventObject}"/>.</param>
        /// <returns>The <see cref="Task{IModel}"/>.</returns>
        public async Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects)
        {
            // This overload also requires eventObjects; an empty sequence is accepted and simply
            // yields no event objects for any step.
            Condition.Requires(instance, "instance").IsNotNull();
            Condition.Requires(instanceSteps, "instanceSteps").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            Condition.Requires(eventObjects, "eventObjects").IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceSteps, "instanceSteps").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _StepsUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _VariablesUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(v => v.All(i => instanceSteps.Any(s => s.IdStep == i.IdStep)), _VariableIdStepNotPresentInStepsIdSteps);

            var steps = new List<IFirstLevelStep>();

            foreach (var instanceStep in instanceSteps)
            {
                var stepDescriber = _StepDescribers.Single(d => d.IdStep == instanceStep.IdStep);
                var currentStepVariableDescribers = _VariableDescribers.Where(v => v.IdStep == stepDescriber.IdStep);
                var firstLevelStepBuilder = new FirstLevelStepBuilder(stepDescriber, currentStepVariableDescribers, _DeserializerFactory);

                // Event objects are matched to a step by name, not by step id: an event object is
                // kept when its CdName equals the Name of one of this step's variable describers.
                // If two steps both have a variable named as that CdName, the same event object is
                // passed to both.
                steps.Add(await firstLevelStepBuilder.CreateAsync(instanceStep, instanceVariables.Where(v => v.IdStep == instanceStep.IdStep), eventObjects.Where(e => currentStepVariableDescribers.Any(v => v.Name == e.CdName))));
            }

            // The steps list holds one built step per stored step, in input order.
            return new Model(_ModelDescriber, _CreatedFromAgenda, new FirstLevelSteps(steps), instance);
        }

        /// <summary>
        /// The CreateEditModelAsync.
        /// </summary>
        /// <param name="instance">The instance<see cref="IInstance"/>.</param>
        /// <param name="instanceSteps">The instanceSteps<see cref="IEnumerable{IInstanceStep}"/>.</param>
        /// <param name="instanceVariables">The instanceVariables<see cref="IEnumerable{IInstanceVariable}"/>.</param>
        /// <param name="instanceUsersListsChanges">The instanceUsersListsChanges<see cref="IEnumerable{IInstanceUserListChange}"/>.</param>
        /// <param name="usersListsFields">The usersListsFields<see cref="IEnumerable{IUserListField}"/>.</param>
        /// <returns>The <see cref="Task{IModel}"/>.</returns>
        public async Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IInstanceUserListChange> instanceUsersListsChanges, IEnumerable<IUserListField> usersListsFields)
        {
            // The two user-list sequences must be non-null but are not compared with the instance
            // guid below; they are only filtered by step id and list guid in the loop.
            Condition.Requires(instance, "instance").IsNotNull();
            Condition.Requires(instanceSteps, "instanceSteps").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            Condition.Requires(instanceUsersListsChanges, "instanceUsersListsChanges").IsNotNull();
            Condition.Requires(usersListsFields, "usersListsFields").IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceSteps, "instanceSteps").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _StepsUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _VariablesUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            // Same rule as the other overloads: a variable whose IdStep matches no supplied
            // instance step throws before any step is built.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(v => v.All(i => instanceSteps.Any(s => s.IdStep == i.IdStep)), _VariableIdStepNotPresentInStepsIdSteps);

            var steps = new List<IFirstLevelStep>();

            foreach (var instanceStep in instanceSteps)
            {
                var stepDescriber = _StepDescribers.Single(d => d.IdStep == instanceStep.IdStep);
                var currentStepVariableDescribers = _VariableDescribers.Where(v => v.IdStep == stepDescriber.IdStep);
                var firstLevelStepBuilder = new FirstLevelStepBuilder(stepDescriber, currentStepVariableDescribers, _DeserializerFactory);
                // Deferred filter over the user-list changes, keeping those recorded for this
                // step's id.
                var currentStepInstanceUsersListsChanges = instanceUsersListsChanges.Where(i => i.IdStep == instanceStep.IdStep);
                // Fields are narrowed to the lists this step changed: if the step's changes name
                // lists A and B, only fields whose UiList is A or B are passed. The Select inside
                // Contains is deferred, so it is re-evaluated over the step's changes for every
                // field checked.
                steps.Add(await firstLevelStepBuilder.CreateAsync(instanceStep, instanceVariables.Where(v => v.IdStep == instanceStep.IdStep), currentStepInstanceUsersListsChanges, usersListsFields.Where(u => currentStepInstanceUsersListsChanges.Select(i => i.UiList).Contains(u.UiList))));
            }

            // Builds the edited model from the describer, the agenda flag, the wrapped steps and
            // the instance, as the other overloads do.
            return new Model(_ModelDescriber, _CreatedFromAgenda, new FirstLevelSteps(steps), instance);
        }

        /// <summary>
        /// The CreateEditModelAsync.
        /// </summary>
        /// <param name="instance">The instance<see cref="IInstance"/>.</param>
        /// <param name="instanceSteps">The instanceSteps<see cref="IEnumerable{IInstanceStep}"/>.</param>
        /// <param name="instanceVariables">The instanceVariables<see cref="IEnumerable{IInstanceVariable}"/>.</param>
        /// <param name="eventObjects">The eventObjects<see cref="IEnumerable{IEventObject}"/>.</param>
        /// <param name="instanceUsersListsChanges">The instanceUsersListsChanges<see cref="IEnumerable{IInstanceUserListChange}"/>.</param>
        /// <param name="usersListsFields">The usersListsFields<see cref="IEnumerable{IUserListField}"/>.</param>
        /// <returns>The <see cref="Task{IModel}"/>.</returns>
        public async Task<IModel> CreateEditModelAsync(IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IInstanceVariable> instanceVariables, IEnumerable<IEventObject> eventObjects, IEnumerable<IInstanceUserListChange> instanceUsersListsChanges, IEnumerable<IUserListField> usersListsFields)
        {
            // Any null argument throws before any validation or building begins; the order of
            // these checks only decides which argument is reported.
            Condition.Requires(instance, "instance").IsNotNull();
            Condition.Requires(instanceSteps, "instanceSteps").IsNotNull();
            Condition.Requires(instanceVariables, "instanceVariables").IsNotNull();
            Condition.Requires(instanceUsersListsChanges, "instanceUsersListsChanges").IsNotNull();
            Condition.Requires(usersListsFields, "usersListsFields").IsNotNull();
            Condition.Requires(eventObjects, "eventObjects").IsNotNull();

            // The guid and step-id checks match the other overloads, so stored steps, variables
            // and describers must satisfy the same rules whichever overload is used.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceSteps, "instanceSteps").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _StepsUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(s => s.All(i => i.UiInstance == instance.UiInstance), _VariablesUiInstanceDifferentFromInstanceUiInstanceExceptionMessage);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(instanceVariables, "instanceVariables").Evaluate(v => v.All(i => instanceSteps.Any(s => s.IdStep == i.IdStep)), _VariableIdStepNotPresentInStepsIdSteps);

            var steps = new List<IFirstLevelStep>();

            foreach (var instanceStep in instanceSteps)
            {
                var stepDescriber = _StepDescribers.Single(d => d.IdStep == instanceStep.IdStep);
                var currentStepVariableDescribers = _VariableDescribers.Where(v => v.IdStep == stepDescriber.IdStep);
                var firstLevelStepBuilder = new FirstLevelStepBuilder(stepDescriber, currentStepVariableDescribers, _DeserializerFactory);
                var currentStepInstanceUsersListsChanges = instanceUsersListsChanges.Where(i => i.IdStep == instanceStep.IdStep);
                // Combines both filters: event objects by variable name for this step, and
                // user-list changes plus their fields by this step's id and the list guids those
                // changes name.
                steps.Add(await firstLevelStepBuilder.CreateAsync(instanceStep, instanceVariables.Where(v => v.IdStep == instanceStep.IdStep), eventObjects.Where(e => currentStepVariableDescribers.Any(v => v.Name == e.CdName)), currentStepInstanceUsersListsChanges, usersListsFields.Where(u => currentStepInstanceUsersListsChanges.Select(i => i.UiList).Contains(u.UiList))));
            }

            // Returns the model with one first-level step per stored step, in the order the stored
            // steps were given.
            return new Model(_ModelDescriber, _CreatedFromAgenda, new FirstLevelSteps(steps), instance);
        }
    }
}
