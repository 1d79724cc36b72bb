/*
 * Holds the values every step description shares: the constructor sets them once, and get-only
 * properties read them back. StepBaseDescriberBuilder parses an IModelStep into these values and
 * passes them to the StepDescriber or RepeaterStepDescriber constructor, which forwards them here
 * unchanged. The repeater adds its own three check fields on top.
 */
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ModelStep = ValvaRex.Enums.Model.ModelStep;

namespace ValvaRex.Workflow.Describers
{
    /// <summary>
    /// This is the immutable shape shared by standard and repeater steps. Values are stored as
    /// given, without checks.
    /// </summary>
    internal abstract class StepBaseDescriber : IStepBaseDescriber
    {
        private readonly long _IdModelRevision;
        private readonly long _IdStep;
        private readonly string _Title;
        private readonly string _Message;
        private readonly ModelStep.StepTypes _StepType;

        private readonly string _CheckMessage;
        /// <summary>
        /// Null means the step has no next step; the builder maps the stored sentinel to null.
        /// </summary>
        private readonly long? _IdNextStep;
        /// <summary>
        /// Null when the model step defines no exit status.
        /// </summary>
        private readonly ModelStep.StepExitStatus? _ExitStatus;

        /// <summary>
        /// True means blocking. The builder derives it inverted from CHECK_CONDITION_BLOCKING, so a
        /// stored 0 becomes true and 1 becomes false.
        /// </summary>
        private readonly bool _CheckConditionBlocking;
        /// <summary>
        /// This is false unless the SaveAndResumeOnNextStep parameter converts to 1, so a stored
        /// value of 2 also gives false.
        /// </summary>
        private readonly bool _SaveAndResumeOnNextStep;
        /// <summary>
        /// Both conditions arrive already deserialized from JSON: the check comes from
        /// TxCheckCondition and the skip from TxYesCondition.
        /// </summary>
        private readonly ConditionFormula _CheckCondition;
        private readonly ConditionFormula _SkipStepCondition;
        /// <summary>
        /// The builder reads these from TxValueFormula through the text deserializer.
        /// </summary>
        private readonly UserListDefinitions _UserListsDefinitions;

        /// <summary>
        /// Both subclasses pass arguments by position. saveAndResumeOnNextStep and
        /// checkConditionBlocking sit next to each other with the same type, so swapping them still
        /// compiles but mixes up the two flags.
        /// </summary>
        public StepBaseDescriber(long idModelRev, long idStep, string title, string message, ModelStep.StepTypes stepType, long? idNextStep, ModelStep.StepExitStatus? exitStatus, bool saveAndResumeOnNextStep, bool checkConditionBlocking, string checkMessage, ConditionFormula checkCondition, ConditionFormula skipStepCondition, UserListDefinitions usersListsDefinitions)
        {
            _IdModelRevision = idModelRev;
            _IdStep = idStep;
            _Title = title;
            _Message = message;
            _StepType = stepType;
            _IdNextStep = idNextStep;
            _ExitStatus = exitStatus;
            _SaveAndResumeOnNextStep = saveAndResumeOnNextStep;
            _CheckConditionBlocking = checkConditionBlocking;
            _CheckMessage = checkMessage;
            _CheckCondition = checkCondition;
            _SkipStepCondition = skipStepCondition;
            _UserListsDefinitions = usersListsDefinitions;
        }

        public string Message => _Message;
        public long? IdNextStep => _IdNextStep;
        public bool SaveAndResumeOnNextStep => _SaveAndResumeOnNextStep;
        public ConditionFormula CheckCondition => _CheckCondition;
        public ConditionFormula SkipStepCondition => _SkipStepCondition;

        /// <summary>
        /// The builder fills this from the model step's IdModelRev.
        /// </summary>
        public long IdModelRevision => _IdModelRevision;
        public long IdStep => _IdStep;
        public ModelStep.StepTypes StepType => _StepType;
        public string Title => _Title;
        public ModelStep.StepExitStatus? ExitStatus => _ExitStatus;
        public string CheckMessage => _CheckMessage;
        public bool CheckConditionBlocking => _CheckConditionBlocking;
        public UserListDefinitions UserListsDefinitions => _UserListsDefinitions;
    }
}
