/*
 * Builds category-list items for one variable describer, either empty at a given index or rebuilt
 * from the three stored instance-variable rows of one item. The constructor accepts only
 * describers with a category drop-down or radio input and a text value. The row-based Create
 * checks the rows against that describer's ids, then reads the code, description and
 * classification from them.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    using Conditions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ValvaRex.Enums.Model;
    using ValvaRex.Enums.Utils;
    using ValvaRex.Workflow.Contracts.DTO;
    using ValvaRex.Workflow.Describers;
    using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

    internal class CategoryListItemBuilder : ICategoryListItemBuilder
    {
        /// <summary>
        /// Set once at construction. Every item built here is tied to this describer, and every row
        /// passed in is checked against its model revision, variable and step ids.
        /// </summary>
        private readonly ICategoryListVariableDescriber _VariableDescriber;
        public CategoryListItemBuilder(ICategoryListVariableDescriber variableDescriber)
        {
            // A null describer fails here, before the type checks below read its properties.
            Condition.Requires(variableDescriber, nameof(variableDescriber))
                .IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(variableDescriber, nameof(variableDescriber))
                .Evaluate(variableDescriber.InputType == ModelVariable.InputTypes.CategoryDropDownList || variableDescriber.InputType == ModelVariable.InputTypes.CategoryRadio,
                        "Wrong variable describer. Must be a 'Category List' type.")
                .Evaluate(variableDescriber.ValueType == ModelVariable.ValueTypes.Text, "Wrong variable describer. Must be a 'Text' value type.");
            _VariableDescriber = variableDescriber;
        }

        /// <summary>
        /// Builds an item with no stored rows, placed at the given index.
        /// </summary>
        public IItem Create(int index)
        {
            return new CategoryListItem(_VariableDescriber, index);
        }

        public IItem Create(IEnumerable<IInstanceVariable> instanceVariables)
        {
            Condition.Requires(instanceVariables, nameof(instanceVariables))
                .IsNotNull()
                .IsNotEmpty();
            // Any failed Evaluate throws ArgumentException. There must be exactly three rows, all
            // belonging to this describer. The Distinct().Skip(1).Any() checks pass only when all
            // rows share one PrIndex and one UiInstance: PrIndex 2,2,2 leaves nothing after
            // Skip(1) and passes, while 2,3,2 leaves 3 and fails. Each of the Value, Dsc and
            // Classification keys must appear on a text row.
            Condition.WithExceptionOnFailure<ArgumentException>()
                .Requires(instanceVariables)
                .Evaluate(instanceVariables.Count() == 3, $"Wrong InstanceVariables size. Expected {3}.")
                .Evaluate(instanceVariables.All(i => i.IdModelRev == _VariableDescriber.IdModelRevision), "Instance variables must have same IdModelRev")
                .Evaluate(instanceVariables.All(i => i.IdVariable == _VariableDescriber.IdVariable), "Instance variables must have same IdVariable")
                .Evaluate(instanceVariables.All(i => i.IdStep == _VariableDescriber.IdStep), "Instance variables must have same IdStep")
                .Evaluate(!instanceVariables.Select(v => v.PrIndex).Distinct().Skip(1).Any())
                .Evaluate(!instanceVariables.Select(v => v.UiInstance).Distinct().Skip(1).Any())
                .Evaluate(instanceVariables.Any(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key")
                .Evaluate(instanceVariables.Any(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Dsc && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key")
                .Evaluate(instanceVariables.Any(v => v.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Classification && v.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text), "Instance Variable must have Value as Key");


            // The code comes from the text Value row, and First cannot fail here because the
            // checks above require that row.
            var key = instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Value && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue;

            CategoryListItemValue value = null;

            // A null or empty code yields an empty value, and the description and classification
            // rows are then not read.
            if (string.IsNullOrEmpty(key))
                value = new CategoryListItemValue();
            else
            {
                // The rows written on save: Value holds the code, Dsc the description and
                // Classification the classification.
                value = new CategoryListItemValue(
                    code: key,
                    description: instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Dsc && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue,
                    classification: instanceVariables.First(i => i.CdVarKey.AsValvaRexValue<ModelVariable.KeyTypes>() == ModelVariable.KeyTypes.Classification && i.CdValueType.AsValvaRexValue<ModelVariable.ValueTypes>() == ModelVariable.ValueTypes.Text).TxValue
                );
            }

            // The first row's PrIndex serves as the item index, since all rows were checked to
            // share it.
            return new CategoryListItem(_VariableDescriber, value, instanceVariables.First().PrIndex);
        }
    }
}
