/*
 * Holds the state of one workflow instance: its model describer, instance GUID, begin date, agenda
 * flag and first-level steps. It answers queries over those steps. A first-level step is handled
 * either as an IStep, which carries its own user-list value containers, or as an ISummaryStep,
 * whose repetitions each carry an Index and their own containers. Item queries gather each step's
 * items into one Items object. Clone copies the steps through the private constructor and keeps
 * the identity fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class Model : IModel
    {
        private readonly IModelDescriber _ModelDescriber;
        private readonly Guid _UiInstance;
        private readonly IFirstLevelSteps _Steps;
        private readonly DateTime _BeginDate;
        private readonly bool _CreatedFromAgenda;

        /// <summary>
        /// Starts a new instance: the caller supplies the GUID, and the begin date is the local
        /// time at which this constructor runs.
        /// </summary>
        public Model(IModelDescriber modelDescriber, Guid newUiInstance, bool createdFromAgenda, IFirstLevelSteps steps)
        {
            // act
            modelDescriber.Requires("modelDescriber").IsNotNull();

            _ModelDescriber = modelDescriber;
            _UiInstance = newUiInstance;
            _BeginDate = DateTime.Now;
            _CreatedFromAgenda = createdFromAgenda;
            _Steps = steps;
        }

        /// <summary>
        /// Rebuilds the model for an existing instance and takes its GUID and begin date from that
        /// instance rather than from the clock.
        /// </summary>
        public Model(IModelDescriber modelDescriber, bool createdFromAgenda, IFirstLevelSteps steps, IInstance instance)
        {
            // check
            instance.Requires("instance").IsNotNull();
            steps.Requires("steps").IsNotNull();
            // The instance must belong to the same model revision as the describer, or
            // construction fails.
            instance.Requires("instance").Evaluate(i => i.IdModelRev == modelDescriber.IdModelRevision);

            // act
            _ModelDescriber = modelDescriber;
            _UiInstance = instance.UiInstance;
            _BeginDate = instance.DtBegin;
            _CreatedFromAgenda = createdFromAgenda;
            _Steps = steps;
        }

        /// <summary>
        /// Used only by Clone, so the copy keeps the original's GUID and begin date instead of
        /// getting new ones.
        /// </summary>
        private Model(IModelDescriber modelDescriber, bool createdFromAgenda, Guid uiInstance, DateTime beginDate, IFirstLevelSteps steps)
        {
            _ModelDescriber = modelDescriber;
            _CreatedFromAgenda = createdFromAgenda;
            _UiInstance = uiInstance;
            _BeginDate = beginDate;
            _Steps = steps;
        }

        #region IModel members

        public IFirstLevelSteps Steps { get { return _Steps; } }

        public DateTime BeginDate { get { return _BeginDate; } }

        public bool CreatedFromAgenda { get { return _CreatedFromAgenda; } }

        public Guid UiInstance { get { return _UiInstance; } }

        public IModelDescriber ModelDescriber { get { return _ModelDescriber; } }

        /// <summary>
        /// Searches the step describers from last to first and returns the first container that
        /// matches both codes, so later steps take priority. For example, with [A, B, C] where A
        /// and C both hold a match, C's container is returned. Null means no step matches.
        /// </summary>
        public IUserListValuesContainer GetLastUserListValuesContainer(string userListCode, string userListValueCode, IStepBaseDescriber[] orderedStepsDecribers)
        {
            // check
            userListCode.Requires("userListCode").IsNotNull();
            userListValueCode.Requires("userListValueCode").IsNotNull();
            orderedStepsDecribers.Requires("orderedStepsDecribers").IsNotNull();

            for (int i = orderedStepsDecribers.Length - 1; i >= 0; i--)
            {
                IStepBaseDescriber stepDescriber = orderedStepsDecribers[i];
                IFirstLevelStep step = _Steps.GetStep(stepDescriber);
                IUserListValuesContainer container = null;

                // A simple step is searched through its own containers, and a summary step through
                // its repetitions; any other kind of step leaves container null and is passed
                // over.
                if (step is IStep) container = ((IStep)step).UserListValuesContainers.GetUserListValuesContainer(userListCode, userListValueCode);
                else if (step is ISummaryStep) container = ((ISummaryStep)step).Steps.GetUserListValuesContainer(userListCode, userListValueCode);

                if (container != null)
                {
                    return container;
                }
            }
            return null;
        }

        public IItems GetStepItems(IStepDescriber step)
        {
            return GetStepsItems(new List<IStepBaseDescriber>() { step });
        }

        public IItems GetStepItems(IRepeaterStepDescriber step)
        {
            return GetStepsItems(new List<IStepBaseDescriber>() { step });
        }

        public IItems GetStepItems(IRepeaterStepDescriber step, int index)
        {
            // Goes straight to one repetition by index and returns a clone of its items, so
            // changes made by the caller do not reach the stored step.
            return ((this._Steps[step.IdStep] as ISummaryStep).Steps[index].GetItems()).Clone();
        }

        /// <summary>
        /// Gathers items from several steps into one Items object, in the order the describers are
        /// given.
        /// </summary>
        public IItems GetStepsItems(IEnumerable<IStepBaseDescriber> steps)
        {
            // Each IdStep may appear once: for two describers that share IdStep 5, GroupBy yields
            // 1 group against 2 entries, and an ArgumentException is thrown.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(steps, "steps").Evaluate(steps.GroupBy(s2 => s2.IdStep).Count() == steps.Count());

            List<IItems> itemsCollection = new List<IItems>();

            foreach (IStepBaseDescriber stepDescriber in steps)
            {
                IFirstLevelStep step = this.Steps.GetStep(stepDescriber);
                // Describers whose step is not found are skipped, so the result may hold fewer
                // entries than were asked for. Empty input yields an Items over an empty array.
                if (step != null)
                {
                    itemsCollection.Add(step.GetItems());
                }
            }
            return new Items(itemsCollection.ToArray());
        }

        /// <summary>
        /// Works like GetStepsItems but asks each step for its formula-evaluation items, and it
        /// also rejects a null sequence before the duplicate check.
        /// </summary>
        public IItems GetStepsItemsForFormulaEvaluation(IEnumerable<IStepBaseDescriber> stepsDescribers)
        {
            stepsDescribers.Requires("stepsDescribers").IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(stepsDescribers, "stepsDescribers").Evaluate(stepsDescribers.GroupBy(s2 => s2.IdStep).Count() == stepsDescribers.Count());

            List<IItems> itemsCollection = new List<IItems>();

            foreach (IStepBaseDescriber stepDescriber in stepsDescribers)
            {
                IFirstLevelStep step = this.Steps.GetStep(stepDescriber);
                if (step != null)
                {
                    itemsCollection.Add(step.GetItemsForFormulaEvaluation());
                }
            }

            return new Items(itemsCollection.ToArray());
        }

        public IModel Clone()
        {
            return new Model(_ModelDescriber, _CreatedFromAgenda, _UiInstance, _BeginDate, _Steps.Clone() as IFirstLevelSteps);
        }

        /// <summary>
        /// Builds a map from (step Id, repetition index) to containers. Simple steps use index 0,
        /// and each repetition of a summary step uses its own Index. Dictionary.Add throws if a key
        /// is produced twice.
        /// </summary>
        public IDictionary<Tuple<long, int>, IUserListValuesContainers> GetAllStepsUserListValuesContainers()
        {
            Dictionary<Tuple<long, int>, IUserListValuesContainers> stepContainers = new Dictionary<Tuple<long, int>, IUserListValuesContainers>();

            this._Steps.ForEach(s =>
            {
                if (s is IStep)
                {
                    IStep simpleStep = (IStep)s;
                    stepContainers.Add(new Tuple<long, int>(simpleStep.Id, 0), simpleStep.UserListValuesContainers);
                }
                else if (s is ISummaryStep)
                {
                    ISummaryStep summaryStep = (ISummaryStep)s;
                    summaryStep.Steps.ForEach(rs => stepContainers.Add(new Tuple<long, int>(rs.Id, rs.Index), rs.UserListValuesContainers));
                }
            });

            return stepContainers;
        }

        /// <summary>
        /// Looks through every repetition except the one at index and reports true only where a
        /// matching container has a non-null ChangeAction that is among the given actions. With no
        /// actions passed, the result is always false.
        /// </summary>
        public bool IsUserListAlreadyPresentInRepetition(string userListCode, string userListValueCode, IRepeaterStepDescriber stepDescriber, int index, params InstanceUsersListChangeAction[] actions)
        {
            // check
            userListCode.Requires("userListCode").IsNotNull();
            userListValueCode.Requires("userListValueCode").IsNotNull();
            stepDescriber.Requires("stepDescriber").IsNotNull();
            ISummaryStep summaryStep = this._Steps.GetStep(stepDescriber) as ISummaryStep;
            bool returnValue = false;
            summaryStep.Steps.ForEach(s =>
            {
                if (s.Index != index)
                {
                    IUserListValuesContainer userlistValueContainer = s.UserListValuesContainers.GetUserListValuesContainer(userListCode, userListValueCode);

                    if (userlistValueContainer != null)
                    {
                        if (userlistValueContainer.ChangeAction != null)
                        {
                            if (actions.Contains(userlistValueContainer.ChangeAction.Value))
                            {
                                returnValue = true;
                            }
                        }
                    }
                }
            });

            return returnValue;
        }

        /// <summary>
        /// Unlike the overload that takes actions, this one reports true as soon as any other
        /// repetition holds a matching container, whatever its change action.
        /// </summary>
        public bool IsUserListAlreadyPresentInRepetition(string userListCode, string userListValueCode, IRepeaterStepDescriber stepDescriber, int index)
        {
            // check
            userListCode.Requires("userListCode").IsNotNull();
            userListValueCode.Requires("userListValueCode").IsNotNull();
            stepDescriber.Requires("stepDescriber").IsNotNull();
            ISummaryStep summaryStep = this._Steps.GetStep(stepDescriber) as ISummaryStep;
            bool returnValue = false;

            summaryStep.Steps.ForEach(s =>
            {
                if (s.Index != index)
                {
                    IUserListValuesContainer userlistValueContainer = s
                        .UserListValuesContainers
                        .GetUserListValuesContainer(userListCode, userListValueCode);

                    if (userlistValueContainer != null)
                    {
                        returnValue = true;
                    }
                }
            });

            return returnValue;
        }

        /// <summary>
        /// Reports whether another repetition already holds a serial-number item with the same
        /// variable id and the same value as the one given.
        /// </summary>
        public bool IsQuickScannedSerialNumberAlreadyPresentInRepetition(IRepeaterStepDescriber stepDescriber, ISerialNumberItem serialNumberItem, int index)
        {
            // check
            stepDescriber.Requires("stepDescriber").IsNotNull();
            serialNumberItem.Requires("serialNumberItem").IsNotNull();

            ISummaryStep summaryStep = this._Steps.GetStep(stepDescriber) as ISummaryStep;
            bool returnValue = false;

            summaryStep.Steps.ForEach(s =>
            {
                if (s.Index != index)
                {
                    // After a match is found, the remaining repetitions are still visited but no
                    // longer scanned, and the true result is not overwritten.
                    if (!returnValue)
                    {
                        returnValue = s.GetItems().GetEnumerableItems().OfType<ISerialNumberItem>().Any(i =>
                            i.VariableDescriber.IdVariable == serialNumberItem.VariableDescriber.IdVariable
                            && i.Value.Value == serialNumberItem.Value.Value);
                    }
                }
            });

            return returnValue;
        }
        #endregion
    }
}
