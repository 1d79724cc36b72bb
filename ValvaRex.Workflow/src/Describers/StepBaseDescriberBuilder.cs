/*
 * Turns a stored model step record into a step description object. Create reads the step type and
 * sends the record to one of two builders. Each builder parses the TxParams parameter list for
 * flags, deserializes condition formulas as JSON and user-list definitions as text through the
 * injected factory, and then copies the plain fields across. The repeater builder repeats all of
 * this and adds the repeater check message, flag and condition.
 */
using System;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelStep;
using ValvaRex.Enums.Model.ModelStep.UsersLists;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.Params;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ModelStep = ValvaRex.Enums.Model.ModelStep;

namespace ValvaRex.Workflow.Describers
{
    internal class StepBaseDescriberBuilder : IStepBaseDescriberBuilder
    {
        /// <summary>
        /// Supplies the JSON and text deserializers, and a new deserializer is requested from it
        /// for each field that needs one.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;
        public StepBaseDescriberBuilder(IDeserializerFactory deserializerFactory)
        {
            _DeserializerFactory = deserializerFactory;
        }

        /// <summary>
        /// Dispatches on CdStepType converted to StepTypes: Ok builds a StepDescriber and Repeater
        /// builds a RepeaterStepDescriber. Both come back typed as IStepBaseDescriber.
        /// </summary>
        public IStepBaseDescriber Create(IModelStep modelStep)
        {
            switch (modelStep.CdStepType.AsValvaRexValueOrDefault<ModelStep.StepTypes>())
            {
                case ModelStep.StepTypes.Ok:
                    return GetStepDescriber(modelStep);
                case ModelStep.StepTypes.Repeater:
                    return GetRepeaterStepDescriber(modelStep);
                default:
                    // Any other step type ends here with an ArgumentException that carries no
                    // message.
                    throw new ArgumentException();
            }
        }

        private IStepBaseDescriber GetStepDescriber(IModelStep modelStep)
        {
            var vModelStepParams = ValvaRex.Enums.Model.ModelVariable.Params.Params.FromParametersList(modelStep.TxParams);
            var vSaveAndResumeOnNextStep = false;
            // SaveAndResumeOnNextStep is optional. When it is absent the flag stays false, and
            // when it is present only a value that converts to 1 sets it, so 0 and 2 both give
            // false.
            if (vModelStepParams.ContainsKey("SaveAndResumeOnNextStep"))
                vSaveAndResumeOnNextStep = (System.Convert.ToInt32(vModelStepParams["SaveAndResumeOnNextStep"]) == 1);

            // CHECK_CONDITION_BLOCKING is read without a presence check, so the parameters are
            // expected to contain it. The flag is true when the value converts to 0 and false for
            // any other number: 0 gives true, 1 gives false.
            var vCheckConditionBlocking = (System.Convert.ToInt32(vModelStepParams["CHECK_CONDITION_BLOCKING"]) == 0);


            // The check condition comes from TxCheckCondition and the skip condition from
            // TxYesCondition, and both are parsed as JSON.
            ConditionFormula vCheckCondition = _DeserializerFactory.GetDeserializer<ConditionFormula>(DeserializerTypes.JsonDeserializer).Deserialize(modelStep.TxCheckCondition);
            ConditionFormula vSkipStepCondition = _DeserializerFactory.GetDeserializer<ConditionFormula>(DeserializerTypes.JsonDeserializer).Deserialize(modelStep.TxYesCondition);

            // User-list definitions are read from TxValueFormula with the text deserializer rather
            // than the JSON one.
            UserListDefinitions vUserListsDefinitions = _DeserializerFactory.GetDeserializer<UserListDefinitions>(DeserializerTypes.TxtDeserializer).Deserialize(modelStep.TxValueFormula);
            
            return new StepDescriber(
                    modelStep.IdModelRev,
                    modelStep.IdStep,
                    modelStep.TxTitle,
                    modelStep.TxMessage,
                    modelStep.CdStepType.AsValvaRexValueOrDefault<ModelStep.StepTypes>(),
                    ((modelStep.IdStepYes != long.MinValue) ? modelStep.IdStepYes : (long?)null),
                    ((modelStep.CdExitStatus != null) ? modelStep.CdExitStatus.AsValvaRexValue<ModelStep.StepExitStatus>() : (ModelStep.StepExitStatus?)null),
                    vSaveAndResumeOnNextStep,
                    vCheckConditionBlocking,
                    modelStep.TxCheckMessage,
                    vCheckCondition,
                    vSkipStepCondition,
                    vUserListsDefinitions
           );
        }

        private IStepBaseDescriber GetRepeaterStepDescriber(IModelStep modelStep)
        {
            var vModelStepParams = ValvaRex.Enums.Model.ModelVariable.Params.Params.FromParametersList(modelStep.TxParams);
            // Follows the same optional rule as the plain step: a missing key gives false, and a
            // value that converts to 1 gives true.
            var vSaveAndResumeOnNextStep = (vModelStepParams.ContainsKey("SaveAndResumeOnNextStep") == true) ? (Convert.ToInt32(vModelStepParams["SaveAndResumeOnNextStep"]) == 1) : false;
            var vCheckConditionBlocking = (System.Convert.ToInt32(vModelStepParams["CHECK_CONDITION_BLOCKING"]) == 0);
            // Follows the same rule as CHECK_CONDITION_BLOCKING, where a value converting to 0
            // gives true, and both keys are required here.
            var vRepeaterCheckConditionBlocking = (System.Convert.ToInt32(vModelStepParams["REPEATER_CHECK_CONDITION_BLOCKING"]) == 0);

            ConditionFormula vCheckCondition = _DeserializerFactory.GetDeserializer<ConditionFormula>(DeserializerTypes.JsonDeserializer).Deserialize(modelStep.TxCheckCondition);
            ConditionFormula vSkipStepCondition = _DeserializerFactory.GetDeserializer<ConditionFormula>(DeserializerTypes.JsonDeserializer).Deserialize(modelStep.TxYesCondition);
            ConditionFormula vRepeaterCheckCondition = _DeserializerFactory.GetDeserializer<ConditionFormula>(DeserializerTypes.JsonDeserializer).Deserialize(modelStep.TxRepeaterCheckCondition);

            UserListDefinitions vUserListsDefinitions = _DeserializerFactory.GetDeserializer<UserListDefinitions>(DeserializerTypes.TxtDeserializer).Deserialize(modelStep.TxValueFormula);

            return new RepeaterStepDescriber(
                    modelStep.IdModelRev,
                    modelStep.IdStep,
                    modelStep.TxTitle,
                    modelStep.TxMessage,
                    modelStep.CdStepType.AsValvaRexValueOrDefault<ModelStep.StepTypes>(),
                    ((modelStep.IdStepYes != long.MinValue) ? modelStep.IdStepYes : (long?)null),
                    ((modelStep.CdExitStatus != null) ? modelStep.CdExitStatus.AsValvaRexValue<ModelStep.StepExitStatus>() : (ModelStep.StepExitStatus?)null),
                    vSaveAndResumeOnNextStep,
                    vCheckConditionBlocking,
                    modelStep.TxCheckMessage,
                    vCheckCondition,
                    vSkipStepCondition,
                    vUserListsDefinitions,
                    modelStep.TxRepeaterCheckMessage,
                    vRepeaterCheckConditionBlocking,
                    vRepeaterCheckCondition);
        }
    }
}
