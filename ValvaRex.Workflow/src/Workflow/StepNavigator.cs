using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Session;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Enums.Model.ModelStep;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;

namespace ValvaRex.Workflow.Workflow
{
    /// <summary>
    /// Holds the ordered frames of one workflow and the current position. Resuming a saved instance
    /// rebuilds the frames and then re-applies the skip state.
    /// </summary>
    internal class StepNavigator : IStepNavigator, IReadOnlyStepNavigator
    {
        #region Private fields

        private readonly List<IStepNavigatorFrameBase> _StepFrames;
        private readonly IModelSession _ModelSession;
        private readonly IUser _User;
        private readonly ICenter _Center;
        private readonly IFormula _Formula;
        private IStepNavigatorFrameBase _CurrentStepFrame;

        #endregion Private fields

        #region Properties

        public IStepNavigatorFrameBase CurrentStepFrame { get { return _CurrentStepFrame; } }

        /// <summary>
        /// Counts only plain and summary frames; details frames are not in the list.
        /// </summary>
        public int StepFramesCount { get { return _StepFrames.Count; } }

        #endregion Properties


        #region Constructors

        /// <summary>
        ///     Initializes a new instance of this class using a <see cref="IStepBaseDescriber" /> and
        ///     <see cref="IVariableDescriber" /> enumeration for populating its <see cref="IStepBaseDescriber" />s. Moreover, this
        ///     constructor
        ///     sets the <see cref="CurrentStepFrame" /> to its start value.
        /// </summary>
        /// <param name="user">User icon of the user.</param>
        /// <param name="center">Center icon of the user.</param>
        /// <param name="modelSession">An <see cref="IModelSession" />. Can not be null.</param>
        /// <param name="stepDescribers">An enumeration of <see cref="IStepBaseDescriber" />. Can not be null.</param>
        /// <param name="variableDescribers">An enumeration of <see cref="IVariableDescriber" />. Can not be null.</param>
        /// <param name="formula">The <see cref="IFormula" /> factory to run formula commands in edit stage.</param>
        public StepNavigator(IUser user, ICenter center, IModelSession modelSession, IEnumerable<IStepBaseDescriber> stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IFormula formula)
        {
            user.Requires().IsNotNull();
            center.Requires().IsNotNull();
            modelSession.Requires().IsNotNull();
            stepDescribers.Requires().IsNotNull();
            variableDescribers.Requires().IsNotNull();
            formula.Requires().IsNotNull();
            // All describers must belong to the session's model revision, and every variable must
            // belong to one of the given steps.
            stepDescribers.Requires<ArgumentException>().Evaluate(stepDescribers.All(s => s.IdModelRevision == modelSession.ModelDescriber.IdModelRevision));
            // Besides the revision and step checks, at most one auto-compile variable per step may
            // carry a user list selector formula with a value type other than None.
            variableDescribers.Requires<ArgumentException>().Evaluate(variableDescribers.All(v => v.IdModelRevision == modelSession.ModelDescriber.IdModelRevision)).Evaluate(variableDescribers.All(v => stepDescribers.Any(s => s.IdStep == v.IdStep))).Evaluate(!variableDescribers.OfType<IAutoCompileVariableDescriber>().Any(v => v.AutoCompileUserListSelectorFormula != null && v.AutoCompileUserListSelectorFormula.ValueType != ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None) || variableDescribers.OfType<IAutoCompileVariableDescriber>().Where(v => v.AutoCompileUserListSelectorFormula != null && v.AutoCompileUserListSelectorFormula.ValueType != ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None).GroupBy(v => v.IdStep).All(g => g.Count() <= 1));
            modelSession.Requires<ArgumentException>().Evaluate(!modelSession.TransactionOpen);

            _StepFrames = new List<IStepNavigatorFrameBase>();
            _ModelSession = modelSession;
            _User = user;
            _Center = center;
            _Formula = formula;

            SetStepFrames(_ModelSession.ModelDescriber, stepDescribers, variableDescribers, null);

            // The navigator starts on the first step of the chain; its skip condition is not
            // evaluated here.
            _CurrentStepFrame = _StepFrames[0];
        }

        /// <summary>
        ///     Initializes a new instance of this class using a <see cref="IStepBaseDescriber" />,
        ///     <see cref="IVariableDescriber" />, <see cref="IInstance" /> and <see cref="IInstanceStep" />
        ///     enumeration for populating its <see cref="IStepBaseDescriber" />s. Moreover, this constructor
        ///     sets the <see cref="CurrentStepFrame" /> to the last made step.
        /// </summary>
        /// <param name="user">User icon of the user.</param>
        /// <param name="center">Center icon of the user.</param>
        /// <param name="modelSession">An <see cref="IModelSession" />. Can not be null.</param>
        /// <param name="stepDescribers">An enumeration of <see cref="IStepBaseDescriber" />. Can not be null.</param>
        /// <param name="variableDescribers">An enumeration of <see cref="IVariableDescriber" />. Can not be null.</param>
        /// <param name="instance">An <see cref="IInstance" />. Can not be null.</param>
        /// <param name="instanceSteps">An <see cref="IInstanceStep" />. Can not be null.</param>
        /// <param name="formula">The <see cref="IFormula" /> factory to run formula commands in edit stage.</param>
        public StepNavigator(IUser user, ICenter center, IModelSession modelSession, IEnumerable<IStepBaseDescriber> stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IFormula formula)
        {
            user.Requires().IsNotNull();
            center.Requires().IsNotNull();
            modelSession.Requires().IsNotNull();
            stepDescribers.Requires().IsNotNull();
            variableDescribers.Requires().IsNotNull();
            instance.Requires().IsNotNull();
            instanceSteps.Requires().IsNotNull();
            formula.Requires().IsNotNull();
            stepDescribers.Requires<ArgumentException>().Evaluate(stepDescribers.All(s => s.IdModelRevision == modelSession.ModelDescriber.IdModelRevision));
            variableDescribers.Requires<ArgumentException>().Evaluate(variableDescribers.All(v => v.IdModelRevision == modelSession.ModelDescriber.IdModelRevision)).Evaluate(variableDescribers.All(v => stepDescribers.Any(s => s.IdStep == v.IdStep)));
            // A resumed instance must have been made with the same model revision as the session.
            instance.Requires<ArgumentException>().Evaluate(instance.IdModelRev == modelSession.ModelDescriber.IdModelRevision);

            _StepFrames = new List<IStepNavigatorFrameBase>();
            _ModelSession = modelSession;
            _User = user;
            _Center = center;
            _Formula = formula;

            InitializeStepNavigatorEdit(stepDescribers, variableDescribers, instance, instanceSteps, null);
        }

        /// <summary>
        ///     Initializes a new instance of this class using a <see cref="IStepBaseDescriber" />,
        ///     <see cref="IVariableDescriber" /> and <see cref="IAgendaItem" />
        ///     enumeration for populating its <see cref="IStepBaseDescriber" />s. Moreover, this constructor
        ///     sets the <see cref="CurrentStepFrame" /> to its start value.
        /// </summary>
        /// <param name="user">User icon of the user.</param>
        /// <param name="center">Center icon of the user.</param>
        /// <param name="modelSession">An <see cref="IModelSession" />. Can not be null.</param>
        /// <param name="stepDescribers">An enumeration of <see cref="IStepBaseDescriber" />. Can not be null.</param>
        /// <param name="variableDescribers">An enumeration of <see cref="IVariableDescriber" />. Can not be null.</param>
        /// <param name="agendaItems">An enumeration of <see cref="IAgendaItem" />. Can not be null.</param>
        /// <param name="formula">The <see cref="IFormula" /> factory to run formula commands in edit stage.</param>
        public StepNavigator(IUser user, ICenter center, IModelSession modelSession, IEnumerable<IStepBaseDescriber> stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IEnumerable<IAgendaItem> agendaItems, IFormula formula)
        {
            user.Requires().IsNotNull();
            center.Requires().IsNotNull();
            modelSession.Requires().IsNotNull();
            stepDescribers.Requires().IsNotNull();
            variableDescribers.Requires().IsNotNull();
            agendaItems.Requires().IsNotNull();
            formula.Requires().IsNotNull();
            stepDescribers.Requires<ArgumentException>().Evaluate(stepDescribers.All(s => s.IdModelRevision == modelSession.ModelDescriber.IdModelRevision));
            variableDescribers.Requires<ArgumentException>().Evaluate(variableDescribers.All(v => v.IdModelRevision == modelSession.ModelDescriber.IdModelRevision)).Evaluate(variableDescribers.All(v => stepDescribers.Any(s => s.IdStep == v.IdStep)));

            _StepFrames = new List<IStepNavigatorFrameBase>();
            _ModelSession = modelSession;
            _User = user;
            _Center = center;
            _Formula = formula;

            SetStepFrames(_ModelSession.ModelDescriber, stepDescribers, variableDescribers, agendaItems);

            _CurrentStepFrame = _StepFrames[0];
        }

        /// <summary>
        ///     Initializes a new instance of this class using a <see cref="IStepBaseDescriber" />,
        ///     <see cref="IVariableDescriber" /> and <see cref="IAgendaItem" />
        ///     enumeration for populating its <see cref="IStepBaseDescriber" />s. Moreover, this constructor
        ///     sets the <see cref="CurrentStepFrame" /> to the last made step.
        /// </summary>
        /// <param name="user">User icon of the user.</param>
        /// <param name="center">Center icon of the user.</param>
        /// <param name="modelSession">An <see cref="IModelSession" />. Can not be null.</param>
        /// <param name="stepDescribers">An enumeration of <see cref="IStepBaseDescriber" />. Can not be null.</param>
        /// <param name="variableDescribers">An enumeration of <see cref="IVariableDescriber" />. Can not be null.</param>
        /// <param name="instance">An <see cref="IInstance" />. Can not be null.</param>
        /// <param name="instanceSteps">An <see cref="IInstanceStep" />. Can not be null.</param>
        /// <param name="agendaItems">An enumeration of <see cref="IAgendaItem" />. Can not be null.</param>
        /// <param name="formula">The <see cref="IFormula" /> factory to run formula commands in edit stage.</param>
        public StepNavigator(IUser user, ICenter center, IModelSession modelSession, IEnumerable<IStepBaseDescriber> stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IAgendaItem> agendaItems, IFormula formula)
        {
            user.Requires().IsNotNull();
            center.Requires().IsNotNull();
            modelSession.Requires().IsNotNull();
            stepDescribers.Requires().IsNotNull();
            variableDescribers.Requires().IsNotNull();
            instance.Requires().IsNotNull();
            instanceSteps.Requires().IsNotNull();
            agendaItems.Requires().IsNotNull();
            formula.Requires().IsNotNull();
            stepDescribers.Requires<ArgumentException>().Evaluate(stepDescribers.All(s => s.IdModelRevision == modelSession.ModelDescriber.IdModelRevision));
            variableDescribers.Requires<ArgumentException>().Evaluate(variableDescribers.All(v => v.IdModelRevision == modelSession.ModelDescriber.IdModelRevision)).Evaluate(variableDescribers.All(v => stepDescribers.Any(s => s.IdStep == v.IdStep)));
            instance.Requires<ArgumentException>().Evaluate(instance.IdModelRev == modelSession.ModelDescriber.IdModelRevision);

            _StepFrames = new List<IStepNavigatorFrameBase>();
            _ModelSession = modelSession;
            _User = user;
            _Center = center;
            _Formula = formula;

            InitializeStepNavigatorEdit(stepDescribers, variableDescribers, instance, instanceSteps, agendaItems);
        }
        #endregion Constructors


        #region Methods

        private void InitializeStepNavigatorEdit(IEnumerable<IStepBaseDescriber> stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IInstance instance, IEnumerable<IInstanceStep> instanceSteps, IEnumerable<IAgendaItem> agendaItems)
        {
            SetStepFrames(_ModelSession.ModelDescriber, stepDescribers, variableDescribers, agendaItems);
            SetSkippedSteps(instance, instanceSteps);

            // long.MinValue in IdStepNext means the instance has no next step, so the navigator
            // resumes on the last frame.
            if (instance.IdStepNext == long.MinValue)
                _CurrentStepFrame = _StepFrames.Last();
            else if (_StepFrames.First(s => s.IdStep == instance.IdStepNext).PreviousStep != null)
            {
                // Resuming starts from the frame before the stored next step and re-evaluates the
                // skip conditions forward, so the navigator lands on the first step that is
                // currently shown, not just the stored one.
                _CurrentStepFrame = _StepFrames.First(s => s.IdStep == instance.IdStepNext).PreviousStep;
                long idLastSatisfied = _CurrentStepFrame.IdStep;
                bool skip;
                do
                {
                    if (_CurrentStepFrame.NextStep == null)
                    {
                        _CurrentStepFrame = _StepFrames.First(s => s.IdStep == idLastSatisfied);
                        break;
                    }
                    _CurrentStepFrame = _CurrentStepFrame.NextStep;
                    try
                    {
                        // The saved base model is used here because resuming happens in a
                        // constructor, where no transaction model is in use.
                        skip = SkipStep(_CurrentStepFrame as IStepNavigatorSkippableFrame, _ModelSession.GetBaseModel());
                    }
                    catch
                    {
                        // If a skip condition cannot be evaluated, the navigator walks back to the
                        // last step that was not skipped before rethrowing, so CurrentStepFrame
                        // never stays on a step whose condition failed.
                        var malformedStep = _CurrentStepFrame as IStepNavigatorSkippableFrame;
                        do
                        {
                            _CurrentStepFrame = _CurrentStepFrame.PreviousStep;
                        } while (_CurrentStepFrame.IdStep != idLastSatisfied);

                        throw new WorkflowStepConditionMalformedException(malformedStep.SkipStepCondition, StepConditionFormulaTypes.StepEnabled, malformedStep.IdStep, malformedStep.Title);
                    }

                    (_CurrentStepFrame as IStepNavigatorSkippableFrame).Skipped = skip;
                } while (skip);
            }
            else
                _CurrentStepFrame = _StepFrames.First(s => s.IdStep == instance.IdStepNext);
        }

        public IStepNavigatorFrameBase Next()
        {
            // Next and Previous require an open transaction, while the first constructor requires
            // that none is open yet.
            _ModelSession.Requires(nameof(_ModelSession)).Evaluate(_ModelSession.TransactionOpen);
            // A details frame links back and forward only to its own summary frame, so leaving it
            // in either direction returns to the summary, and the detail index is cleared first.
            if (_CurrentStepFrame is IStepNavigatorDetailsFrame)
            {
                (_CurrentStepFrame as IStepNavigatorDetailsFrame).Index = null;
                _CurrentStepFrame = _CurrentStepFrame.NextStep;
            }
            else if (_CurrentStepFrame is IStepNavigatorSkippableFrame)
            {
                long idLastSatisfied = _CurrentStepFrame.IdStep;
                bool skip;
                do
                {
                    IStepNavigatorFrameBase prevStepFrame = _CurrentStepFrame;

                    _CurrentStepFrame = _CurrentStepFrame.NextStep;
                    // On reaching the end, the current frame is set back to the last frame of the
                    // chain before throwing, so a completed save finds no next step and
                    // WorkflowFinishedException only signals completion.
                    if (_CurrentStepFrame == null)
                    {
                        _CurrentStepFrame = prevStepFrame;
                        throw new WorkflowFinishedException();
                    }

                    try
                    {
                        // While navigating, conditions are evaluated against the active
                        // transaction model, so answers given in the current session count.
                        skip = SkipStep(_CurrentStepFrame as IStepNavigatorSkippableFrame, _ModelSession.GetActiveTransactionModel());
                    }
                    catch
                    {
                        // Same rollback as in the resume path: the current frame returns to the
                        // step that was current when Next was called, then the malformed condition
                        // is reported with its step id and title.
                        var malformedStep = _CurrentStepFrame as IStepNavigatorSkippableFrame;
                        do
                        {
                            _CurrentStepFrame = _CurrentStepFrame.PreviousStep;
                        } while (_CurrentStepFrame.IdStep != idLastSatisfied);

                        throw new WorkflowStepConditionMalformedException(malformedStep.SkipStepCondition, StepConditionFormulaTypes.StepEnabled, malformedStep.IdStep, malformedStep.Title);
                    }

                    (_CurrentStepFrame as IStepNavigatorSkippableFrame).Skipped = skip;

                    if (skip)
                    {
                        // A step that becomes skipped has its data removed from the session, so
                        // values entered before the skip do not stay in the model. Only plain and
                        // summary frames can be skipped in this way.
                        if (_CurrentStepFrame is IStepNavigatorFrame)
                            _ModelSession.Remove((_CurrentStepFrame as IStepNavigatorFrame).StepDescriber);
                        else if (_CurrentStepFrame is IStepNavigatorSummaryFrame)
                            _ModelSession.Remove((_CurrentStepFrame as IStepNavigatorSummaryFrame).StepDescriber);
                        else
                            throw new Exception();
                    }
                } while (skip);
            }
            else
            {
                throw new Exception();
            }

            if (_CurrentStepFrame == null)
                throw new WorkflowFinishedException();
            return _CurrentStepFrame;
        }

        public IStepNavigatorFrameBase Previous()
        {
            _ModelSession.Requires(nameof(_ModelSession)).Evaluate(_ModelSession.TransactionOpen);
            if (_CurrentStepFrame is IStepNavigatorDetailsFrame)
            {
                (_CurrentStepFrame as IStepNavigatorDetailsFrame).Index = null;
                _CurrentStepFrame = _CurrentStepFrame.PreviousStep;
            }
            else if (_CurrentStepFrame is IStepNavigatorSkippableFrame)
            {
                // Going back passes over every frame marked Skipped, whether it was marked while
                // moving forward or by SetSkippedSteps on resume.
                do
                {
                    IStepNavigatorFrameBase prevStepFrame = _CurrentStepFrame;

                    _CurrentStepFrame = _CurrentStepFrame.PreviousStep;

                    if (_CurrentStepFrame == null)
                    {
                        // Same for the start: the navigator stays on the first shown step and
                        // WorkflowBackException signals that there is no earlier step.
                        _CurrentStepFrame = prevStepFrame;
                        throw new WorkflowBackException();
                    }
                } while ((_CurrentStepFrame as IStepNavigatorSkippableFrame).Skipped);
            }
            else
            {
                throw new Exception();
            }

            if (_CurrentStepFrame == null)
                throw new WorkflowBackException();
            return _CurrentStepFrame;
        }

        /// <summary>
        /// Starts a new detail row on the current summary step and makes the new details frame
        /// current.
        /// </summary>
        public IStepNavigatorDetailsFrame AddDetail()
        {
            _CurrentStepFrame.Requires<InvalidOperationException>().Evaluate(_CurrentStepFrame is IStepNavigatorSummaryFrame);
            _CurrentStepFrame = (_CurrentStepFrame as StepNavigatorSummaryFrame).Add();
            return _CurrentStepFrame as IStepNavigatorDetailsFrame;
        }

        /// <summary>
        /// Opens the detail at the given index of the current summary step and makes that detail
        /// the current frame. This is only allowed while a summary frame is current.
        /// </summary>
        public IStepNavigatorDetailsFrame EditDetail(int index)
        {
            _CurrentStepFrame.Requires<InvalidOperationException>().Evaluate(_CurrentStepFrame is StepNavigatorSummaryFrame);
            _CurrentStepFrame = (_CurrentStepFrame as StepNavigatorSummaryFrame).Edit(index);
            return _CurrentStepFrame as IStepNavigatorDetailsFrame;
        }

        /// <summary>
        /// Returns the describers of the steps before idStep, in workflow order. For a step at
        /// position 3 the result has 3 describers, for positions 0 to 2; for the first step it is
        /// empty.
        /// </summary>
        public IStepBaseDescriber[] GetPreviousSteps(long idStep)
        {
            // An id not found among the frames is rejected with ArgumentException before the
            // position lookup.
            idStep.Requires<ArgumentException>().Evaluate(_StepFrames.Any(s => s.IdStep == idStep));

            // The position of the step equals the number of steps before it, so it is passed on as
            // the array length.
            int index = _StepFrames.IndexOf(_StepFrames.First(s => s.IdStep == idStep));

            return GetOrderedStepsInternal(index);
        }

        public IStepBaseDescriber[] GetOrderedSteps()
        {
            int arrayDimension = _StepFrames.Count;

            // Passing the full count returns every step in the chain.
            return GetOrderedStepsInternal(arrayDimension);
        }

        /// <summary>
        /// Fills an array with the describers of the first arrayDimension frames. Every frame in
        /// the list must be a plain or summary frame; any other kind throws.
        /// </summary>
        private IStepBaseDescriber[] GetOrderedStepsInternal(int arrayDimension)
        {
            IStepBaseDescriber[] stepDescribers = new IStepBaseDescriber[arrayDimension];
            for (int i = 0; i < arrayDimension; i++)
            {
                var stepFrame = _StepFrames[i];
                if (stepFrame is IStepNavigatorFrame)
                    stepDescribers[i] = (stepFrame as IStepNavigatorFrame).StepDescriber;
                else if (stepFrame is IStepNavigatorSummaryFrame)
                    stepDescribers[i] = (stepFrame as IStepNavigatorSummaryFrame).StepDescriber;
                else
                    throw new Exception();
            }

            return stepDescribers;
        }

        /// <summary>
        /// Collects the variables of all steps before idStep, in step order. The step's own
        /// variables are not included.
        /// </summary>
        public IEnumerable<IVariableDescriber> GetPreviousStepsVariableDescribers(long idStep)
        {
            idStep.Requires<ArgumentException>().Evaluate(_StepFrames.Any(s => s.IdStep == idStep));

            int index = _StepFrames.IndexOf(_StepFrames.First(s => s.IdStep == idStep));
            List<IVariableDescriber> variableDescribers = new List<IVariableDescriber>();
            for (int i = 0; i < index; i++)
                variableDescribers.AddRange(_StepFrames[i].VariableDescribers);

            return variableDescribers;
        }

        /// <summary>
        /// Builds the frame list in workflow order and links each frame to its neighbours. Details
        /// frames are linked to their summary frame but are never added to the list.
        /// </summary>
        private void SetStepFrames(IModelDescriber model, IEnumerable<IStepBaseDescriber> stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IEnumerable<IAgendaItem> agendaItems)
        {
            // The order follows the IdNextStep chain from the model's first step, not the order of
            // the describers. The chain ends on a null IdNextStep or on an id with no describer. A
            // missing first step makes First throw.
            long firstStepId = model.IdFirstStep;
            List<IStepBaseDescriber> orderedStepDescribersList = new List<IStepBaseDescriber>();

            //Orden
            var step = stepDescribers.Where(s => s.IdStep == firstStepId).First();
            while (step != null)
            {
                orderedStepDescribersList.Add(step);
                if (step.IdNextStep == null)
                    break;

                step = stepDescribers.Where(s => s.IdStep == step.IdNextStep).FirstOrDefault();
            }

            for (int i = 0; i < orderedStepDescribersList.Count; i++)
            {
                StepNavigatorFrameBase stepNavigatorFrame = null;
                // Frames are added in order, so the frame at i - 1 is already built and can be
                // linked to the new one.
                var prevStepFrame = i - 1 >= 0 ? _StepFrames[i - 1] as StepNavigatorFrameBase : null;

                if (orderedStepDescribersList[i] is IStepDescriber)
                {
                    stepNavigatorFrame =
                        new StepNavigatorFrame(
                            orderedStepDescribersList[i] as IStepDescriber,
                            variableDescribers.Where(v => v.IdStep == orderedStepDescribersList[i].IdStep).ToList());
                }
                else if (orderedStepDescribersList[i] is IRepeaterStepDescriber)
                {
                    IEnumerable<int> indexes = null;
                    // The row indexes of a repeater come from the saved base model when it already
                    // holds the step. Otherwise they come from the agenda items of that step, when
                    // any are given.
                    if (_ModelSession.BaseModelContainsStep(orderedStepDescribersList[i] as IRepeaterStepDescriber))
                    {
                        indexes = (_ModelSession.GetBaseModel().Steps.GetStep(orderedStepDescribersList[i] as IRepeaterStepDescriber) as ISummaryStep).AvailableIndexes;
                    }

                    // The details frame leaves out repeater formula variables, while the summary
                    // frame keeps all variables of the step.
                    var detailsFrame = new StepNavigatorDetailsFrame(orderedStepDescribersList[i] as IRepeaterStepDescriber, variableDescribers.Where(v => v.IdStep == orderedStepDescribersList[i].IdStep && !(v is IRepeaterFormulaVariableDescriber)).ToList());
                    if (indexes == null)
                    {
                        if (agendaItems == null)
                            stepNavigatorFrame = new StepNavigatorSummaryFrame(detailsFrame,
                                orderedStepDescribersList[i] as IRepeaterStepDescriber,
                                variableDescribers.Where(v => v.IdStep == orderedStepDescribersList[i].IdStep).ToList());
                        else
                            stepNavigatorFrame = new StepNavigatorSummaryFrame(agendaItems.Where(ai => ai.VariableDescriber.IdStep == detailsFrame.IdStep).Select(a => a.Index).Distinct(), detailsFrame,
                                orderedStepDescribersList[i] as IRepeaterStepDescriber,
                                variableDescribers.Where(v => v.IdStep == orderedStepDescribersList[i].IdStep).ToList());
                    }
                    else if (agendaItems == null)
                        stepNavigatorFrame = new StepNavigatorSummaryFrame(detailsFrame,
                            orderedStepDescribersList[i] as IRepeaterStepDescriber,
                            variableDescribers.Where(v => v.IdStep == orderedStepDescribersList[i].IdStep).ToList(),
                            indexes);
                    else
                        stepNavigatorFrame = new StepNavigatorSummaryFrame(detailsFrame,
                            orderedStepDescribersList[i] as IRepeaterStepDescriber,
                            variableDescribers.Where(v => v.IdStep == orderedStepDescribersList[i].IdStep).ToList(),
                            indexes,
                            agendaItems.Where(ai => ai.VariableDescriber.IdStep == detailsFrame.IdStep).Select(a => a.Index).Distinct());
                    // Both links of the details frame point to its summary, which is what Next and
                    // Previous rely on when leaving a detail.
                    detailsFrame.SetNextStep(stepNavigatorFrame);
                    detailsFrame.SetPreviousStep(stepNavigatorFrame);
                }
                else
                    throw new Exception();

                // The first frame keeps a null PreviousStep and the last keeps a null NextStep.
                // IsFirstStep, IsLastStep and the end checks in Next and Previous depend on these
                // nulls.
                if (prevStepFrame != null)
                    prevStepFrame.SetNextStep(stepNavigatorFrame);
                stepNavigatorFrame.SetPreviousStep(prevStepFrame);

                _StepFrames.Add(stepNavigatorFrame);
            }
        }

        /// <summary>
        /// Walks from the last completed step, or from the next step when none is completed, back
        /// to the first step. Every step without a saved instance step is marked Skipped, so
        /// Previous passes over it after resuming.
        /// </summary>
        private void SetSkippedSteps(IInstance instance, IEnumerable<IInstanceStep> instanceSteps)
        {
            IStepNavigatorSkippableFrame currentFrame = _StepFrames.OfType<IStepNavigatorSkippableFrame>().First(f => f.IdStep == (instance.IdStepLastDone == long.MinValue ? instance.IdStepNext : instance.IdStepLastDone));
            IStepNavigatorSkippableFrame prevStep;
            do
            {
                if (instanceSteps.FirstOrDefault(s => s.IdStep == currentFrame.IdStep) == null)
                    currentFrame.Skipped = true;

                prevStep = (currentFrame.PreviousStep as IStepNavigatorSkippableFrame);
                currentFrame = prevStep;
            } while (prevStep != null);
        }

        private bool SkipStep(IStepNavigatorSkippableFrame currentStepFrame, DocumentModel.IModel model)
        {
            ConditionFormula formula = currentStepFrame.SkipStepCondition;

            // The formula only sees the steps before this one and the variables of those steps, so
            // a condition cannot depend on its own step or on later steps.
            DataContainer data = new DataContainerBuilder(_User, _Center, model).CreateForSkipStepFormula(
                GetPreviousSteps(currentStepFrame.IdStep),
                GetPreviousStepsVariableDescribers(currentStepFrame.IdStep));

            // The skip condition says when a step is shown, so the step is skipped when the
            // formula yields false and kept when it yields true.
            return !_Formula.ExecuteSkipStepEventExpression(formula, data).Value;
        }

        /// <summary>
        /// Throws if the step is not part of this navigator, because First finds no frame.
        /// </summary>
        public bool IsLastStep(IStepBaseDescriber stepDescriber)
        {
            stepDescriber.Requires().IsNotNull();
            // Only the frame with no NextStep counts as last; a later step that is skipped does
            // not make this one last.
            return _StepFrames.First(s => s.IdStep == stepDescriber.IdStep).NextStep == null;
        }

        public bool IsFirstStep(IStepBaseDescriber stepDescriber)
        {
            stepDescriber.Requires().IsNotNull();
            // Only the frame with no PreviousStep counts as first.
            return _StepFrames.First(s => s.IdStep == stepDescriber.IdStep).PreviousStep == null;
        }
        #endregion Methods
    }
}
