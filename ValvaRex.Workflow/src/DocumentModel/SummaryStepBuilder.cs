/*
 * Builds a summary step for a repeating step by computing a value for each of its RepeaterFormula
 * variables. CreateAsync copies the items of the repeated steps and of the agenda steps into
 * lists. For each formula variable it then creates an item and sets the value that CalculateValue
 * derives. That value either aggregates one numeric field of a linked variable across all repeated
 * items through CalculateMath, or counts distinct indexes of done and planned rows. The describers
 * passed at construction must all belong to the same model revision and step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Describers;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class SummaryStepBuilder : ISummaryStepBuilder
    {
        private readonly IStepBaseDescriber _StepDescriber;
        private readonly List<IVariableDescriber> _VariableDescribers;
        private readonly Contracts.Deserializer.IDeserializerFactory _DeserializerFactory;

        public SummaryStepBuilder(
            IStepBaseDescriber stepDescriber, 
            IEnumerable<IVariableDescriber> variableDescribers,
            Contracts.Deserializer.IDeserializerFactory deserializerFactory)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();
            // Every variable describer must match the step describer's IdModelRevision and IdStep,
            // else ArgumentException; the linked-variable lookup later searches only this list.
            Condition.WithExceptionOnFailure<System.ArgumentException>()
                .Requires(variableDescribers, nameof(variableDescribers))
                .Evaluate(v => v.All(i => i.IdModelRevision == stepDescriber.IdModelRevision && i.IdStep == stepDescriber.IdStep));

            _StepDescriber = stepDescriber;
            _VariableDescribers = variableDescribers.ToList();
            _DeserializerFactory = deserializerFactory;
        }

        public async Task<ISummaryStep> CreateAsync(IRepeatedSteps repeatedSteps, IAgendaSteps agendaSteps)
        {
            //Copy rows go ToList
            IItems items = repeatedSteps.GetItems();
            List<IItem> itemsList = new List<IItem>();

            // The items are held in lists so each formula can enumerate them several times.
            items.ForEach(i => itemsList.Add(i));

            List<IAgendaItem> agendaItems = new List<IAgendaItem>();

            agendaSteps.GetItems().ForEach(i => agendaItems.Add(i));

            //Calculate repeated and add to List
            List<IItem> repeatedItems = new List<IItem>();

            // Only RepeaterFormula variables are computed; the step's other describers are kept so
            // that linked variables can be looked up.
            foreach (var repeatedVariableDescriber in _VariableDescribers.Where(vd => vd.InputType == ModelVariable.InputTypes.RepeaterFormula))
            {
                // Each formula variable gets one item from its describer's item builder; that
                // builder must create an IRepeaterFormulaItem or the cast throws.
                IRepeaterFormulaItem repeaterItem = (IRepeaterFormulaItem)repeatedVariableDescriber.GetItemBuilder().Create(0);

                IRepeaterFormulaItemValue value = CalculateValue(itemsList, agendaItems, (IRepeaterFormulaVariableDescriber)repeatedVariableDescriber);

                await repeaterItem.SetValue(value);

                repeatedItems.Add(repeaterItem);
            }

            // The step describer must be an IRepeaterStepDescriber or the cast throws; the summary
            // is stamped with local time.
            return await Task.FromResult<ISummaryStep>(new SummaryStep((IRepeaterStepDescriber)_StepDescriber, repeatedSteps, agendaSteps, new Items(repeatedItems), System.DateTime.Now));
        }

        private IRepeaterFormulaItemValue CalculateValue(IEnumerable<IItem> items, IEnumerable<IAgendaItem> agendaItems, IRepeaterFormulaVariableDescriber repeatedVariableDescriber)
        {
            double? result = null;

            // Linked-variable formulas aggregate one numeric field of another variable across all
            // repeated items; for example, Sum over product totals {10, null, 5} gives 15.
            if (repeatedVariableDescriber is IRepeaterFormulaVariableLinkedVariableDescriber)
            {
                IRepeaterFormulaVariableLinkedVariableDescriber linkedVariable = (IRepeaterFormulaVariableLinkedVariableDescriber)repeatedVariableDescriber;

                ModelVariable.FormulaValues mathCalculation = linkedVariable.Formula;

                // First throws InvalidOperationException when the referenced variable is not among
                // this step's describers.
                IVariableDescriber linkedVariableDescriber = _VariableDescribers.Where(vd => vd.IdVariable == linkedVariable.VariableReference).First();

                // Collects the items of the referenced variable from every repeated step.
                IEnumerable<IItem> linkedItem = items.Where(i => i.VariableDescriber.IdVariable == ((IRepeaterFormulaVariableLinkedVariableDescriber)repeatedVariableDescriber).VariableReference);

                List<double?> listOfValue = new List<double?>();

                if (linkedVariableDescriber.InputType == ModelVariable.InputTypes.Product)
                {
                    // The key reference picks which product field is aggregated; a missing
                    // ProductValue gives null, which CalculateMath then skips. Unknown keys throw
                    // NotImplementedException.
                    switch (linkedVariable.VariableKeyReference.AsValvaRexValue<ModelVariable.KeyTypes>())
                    {
                        case ModelVariable.KeyTypes.Price:
                            listOfValue = linkedItem.Select(p => ((IProductItem)p).Value.ProductValue?.Price).ToList();
                            break;
                        case ModelVariable.KeyTypes.PriceCalculated:
                            listOfValue = linkedItem.Select(p => ((IProductItem)p).Value.ProductValue?.PriceCalculated).ToList();
                            break;
                        case ModelVariable.KeyTypes.Qty:
                            listOfValue = linkedItem.Select(p => ((IProductItem)p).Value.ProductValue?.Quantity).ToList();
                            break;
                        case ModelVariable.KeyTypes.Subtotal:
                            listOfValue = linkedItem.Select(p => ((IProductItem)p).Value.ProductValue?.SubTotal).ToList();
                            break;
                        case ModelVariable.KeyTypes.Total:
                            listOfValue = linkedItem.Select(p => ((IProductItem)p).Value.ProductValue?.Total).ToList();
                            break;
                        default:
                            throw new System.NotImplementedException();
                    }
                }
                else if (linkedVariableDescriber.InputType == ModelVariable.InputTypes.Text)
                {
                    // Text items are read as IIntegerTextItem for Number or IDoubleTextItem for
                    // Float; any other value type, like any other input type, throws
                    // NotImplementedException.
                    if (linkedVariableDescriber.ValueType == ModelVariable.ValueTypes.Number)
                    {
                        listOfValue = linkedItem.Select(p => ((IIntegerTextItem)p).Value.Value == null ? (double?)null : ((IIntegerTextItem)p).Value.Value).ToList();
                    }
                    else if (linkedVariableDescriber.ValueType == ModelVariable.ValueTypes.Float)
                    {
                        listOfValue = linkedItem.Select(p => ((IDoubleTextItem)p).Value.Value).ToList();
                    }
                    else
                        throw new System.NotImplementedException();
                }
                else
                    throw new System.NotImplementedException();

                result = CalculateMath(listOfValue, mathCalculation);
            }
            else if (repeatedVariableDescriber is IRepeaterFormulaStepLinkedVariableDescriber)
            {
                // Step-linked formulas count distinct Index values instead of reading variable
                // values; these two index lists are filled only by the join-based cases.
                List<int> doneIndexes = null,
                    agendaIndexes = null;

                switch (repeatedVariableDescriber.Formula)
                {
                    case ModelVariable.FormulaValues.Count:
                        result = 0;
                        if (items != null && items.Count() > 0)
                        {
                            // Several items can share an Index, so only distinct indexes are
                            // counted: indexes {1,1,2} count as 2.
                            result = items.Select(i => i.Index).Distinct().Count();
                        }

                        break;
                    case ModelVariable.FormulaValues.AgendaCount:
                        result = 0;
                        if (agendaItems != null && agendaItems.Count() > 0)
                        {
                            // Counts agenda items the same way Count counts done items.
                            result = agendaItems.Select(i => i.Index).Distinct().Count();
                        }

                        break;
                    case ModelVariable.FormulaValues.ExtraCount:
                        result = 0;
                        if (items != null && items.Count() > 0)
                        {
                            doneIndexes = items.Select(i => i.Index).Distinct().ToList();
                            agendaIndexes = agendaItems.Select(a => a.Index).Distinct().ToList();

                            // Left join of done indexes to agenda indexes, where
                            // DefaultIfEmpty(int.MinValue) marks a done index with no agenda
                            // match, and those are counted. With done {2,3} and agenda {1,2}, only
                            // 3 has no match, so the result is 1.
                            result = (from done in doneIndexes
                                      join agenda in agendaIndexes on done equals agenda into t
                                      select new { DoneIndex = done, AgendaIndex = t.DefaultIfEmpty(int.MinValue) }).Where(r => r.AgendaIndex.First() == int.MinValue).Count();
                        }

                        break;
                    // Counts the confirmed planned indexes, those with a completed counterpart:
                    // with planned {1,2} and done {2,3}, the result is 1.
                    case ModelVariable.FormulaValues.ConfirmedAgendaCount:
                        result = 0;
                        if (agendaItems != null && agendaItems.Count() > 0)
                        {
                            doneIndexes = items.Select(i => i.Index).Distinct().ToList();
                            agendaIndexes = agendaItems.Select(i => i.Index).Distinct().ToList();

                            result = (from agenda in agendaIndexes join done in doneIndexes on agenda equals done into a select new { AgendaIndex = agenda, DoneIndex = a.DefaultIfEmpty(int.MinValue) }).Where(r => !(r.DoneIndex.First() == int.MinValue)).Count();
                        }
                        break;
                    default:
                        throw new System.NotImplementedException();
                }
            }

            // A null result, such as Sum over values that are all null or a describer of neither
            // linked kind, gives a value built without a number.
            if (result.HasValue)
                return new RepeaterFormulaItemValue(result.Value);

            return new RepeaterFormulaItemValue();
        }

        /// <summary>
        /// Nulls are ignored by Sum, Avg, Min and Max; each returns null when no value is present
        /// rather than 0.
        /// </summary>
        private double? CalculateMath(IEnumerable<double?> listOfValue, ModelVariable.FormulaValues mathCalculation)
        {
            List<double?> nonNulls = new List<double?>();

            // Nulls are dropped first so each aggregate works only on present values.
            nonNulls = listOfValue.Where(d => d.HasValue).ToList();

            switch (mathCalculation)
            {
                case ModelVariable.FormulaValues.Sum:
                    if (nonNulls.Count() == 0)
                        return null;
                    // For example, {2, null, 5} sums to 7.
                    return nonNulls.Sum();
                case ModelVariable.FormulaValues.Min:
                    if (nonNulls.Count() == 0)
                        return null;
                    // Min and Max over {3, null, 7} give 3 and 7.
                    return nonNulls.Min();
                case ModelVariable.FormulaValues.Max:
                    if (nonNulls.Count() == 0)
                        return null;
                    return nonNulls.Max();
                case ModelVariable.FormulaValues.Avg:
                    // Only non-null values are averaged: values {4, null} average to 4.
                    if (nonNulls.Count() == 0)
                        return null;
                    return nonNulls.Average();
                default:
                    // Formulas that are not aggregates, such as the counting ones, throw
                    // NotImplementedException here.
                    throw new System.NotImplementedException();
            }
        }
    }
}
