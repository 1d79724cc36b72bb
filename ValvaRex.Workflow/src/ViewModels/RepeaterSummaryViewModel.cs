/*
 * Builds a read-only summary of a repeater's formula items: four counts, plus sum, average,
 * minimum and maximum values for each referenced variable. The constructor stores its arguments
 * and then runs Initialize once, so every value is computed at construction and the getters only
 * return it. Initialize sorts each item by the Formula on its IRepeaterFormulaVariableDescriber.
 * For aggregate items it looks up the variable describer the item references, and it splits them
 * by whether that variable's InputType is Product. Sums, Averages, Mins and Maxes are then drawn
 * from the two resulting dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.State;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.Workflow;
using ValvaRex.Enums.Utils;


namespace ValvaRex.Workflow.ViewModels
{
    internal class RepeaterSummaryViewModel : IRepeaterSummaryViewModel
    {
        readonly IEnumerable<IItem> _Items;
        readonly IEnumerable<IVariableDescriber> _VariableDescribers;
        readonly IRepeaterStepDescriber _StepDescriber;
        readonly ICenter _Center;
        readonly IUser _User;
        readonly IModelSession _ModelSession;
        readonly IReadOnlyStepNavigator _Navigator;
        /// <summary>
        /// Each count field holds the element built from the first item with the matching formula,
        /// or null when _Items has no such item.
        /// </summary>
        RepeaterSummaryCountElement _Count;
        RepeaterSummaryCountElement _AgendaCount;
        RepeaterSummaryCountElement _ConfirmedAgendaCount;
        RepeaterSummaryCountElement _ExtraCount;
        /// <summary>
        /// Keyed by the referenced variable's IdVariable, and limited to variables whose InputType
        /// is not Product; one variable can carry several formulas, so it can map to several
        /// elements.
        /// </summary>
        IDictionary<long, IEnumerable<RepeaterSummaryAggregateElement>> _AggregateElements;
        /// <summary>
        /// Holds aggregates of Product variables; one variable can have elements for several
        /// formulas and several key references, all under one key.
        /// </summary>
        IDictionary<long, IEnumerable<RepeaterSummaryProductAggregateElement>> _ProductAggregateElements;
        /// <summary>
        /// These four are deferred queries over the two dictionaries, assigned at the end of
        /// Initialize.
        /// </summary>
        IEnumerable<RepeaterSummaryAggregateElement> _Sums;
        IEnumerable<RepeaterSummaryAggregateElement> _Averages;
        IEnumerable<RepeaterSummaryAggregateElement> _Mins;
        IEnumerable<RepeaterSummaryAggregateElement> _Maxes;
        readonly IDataContainerBuilder _DataContainerBuilder;
        readonly IFormula _Formula;

        public RepeaterSummaryViewModel(IRepeaterStepDescriber stepDescriber
            , IEnumerable<IVariableDescriber> variableDescribers
            , IEnumerable<IItem> items
            , IFormula formula

            , ICenter center
            , IUser user
            , IModelSession modelSession
            , IReadOnlyStepNavigator navigator
            , IDataContainerBuilder dataContainerBuilder
            )
        {
            _StepDescriber = stepDescriber;
            _VariableDescribers = variableDescribers;
            _Items = items;
            _Formula = formula;
            _Center = center;
            _User = user;
            _ModelSession = modelSession;
            _Navigator = navigator;
            _DataContainerBuilder = dataContainerBuilder;

            // Initialize reads _Items and _VariableDescribers, so it must stay after their
            // assignments; until it runs, every property would return null.
            Initialize();
        }

        /// <summary>
        /// Null when no item carries the Count formula; the other three count properties follow the
        /// same rule for their own formulas.
        /// </summary>
        public RepeaterSummaryCountElement Count
        {
            get { return _Count; }
        }

        public RepeaterSummaryCountElement AgendaCount
        {
            get { return _AgendaCount; }
        }
        
        public RepeaterSummaryCountElement ExtraCount
        {
            get { return _ExtraCount; }
        }

        public RepeaterSummaryCountElement ConfirmedAgendaCount
        {
            get { return _ConfirmedAgendaCount; }
        }

        /// <summary>
        /// Returns the dictionary built in Initialize rather than a copy, so a change made through
        /// it is also seen by Sums, Averages, Mins and Maxes.
        /// </summary>
        public IDictionary<long, IEnumerable<RepeaterSummaryAggregateElement>> AggregateElements
        {
            get { return _AggregateElements; }
        }

        public IDictionary<long, IEnumerable<RepeaterSummaryProductAggregateElement>> ProductAggregateElements
        {
            get { return _ProductAggregateElements; }
        }

        /// <summary>
        /// Re-evaluated on each enumeration, so elements are listed in the dictionaries' current
        /// enumeration order: non-product elements first, then product ones.
        /// </summary>
        public IEnumerable<RepeaterSummaryAggregateElement> Sums
        {
            get { return _Sums; }
        }

        public IEnumerable<RepeaterSummaryAggregateElement> Mins
        {
            get { return _Mins; }
        }

        public IEnumerable<RepeaterSummaryAggregateElement> Maxes
        {
            get { return _Maxes; }
        }

        public IEnumerable<RepeaterSummaryAggregateElement> Averages
        {
            get { return _Averages; }
        }

        void Initialize()
        {
            // Picks items whose describer is a formula describer with the Count formula, casts
            // each item to IRepeaterFormulaItem, and turns its nullable value into an int with an
            // explicit cast. A missing value becomes 0, so a value of 3 gives 3 and no value gives
            // 0. Only this element passes true as the third argument, and the fourth is the
            // formula's display value from GetValvaRexValue.
            _Count = _Items
                .Where(iv => iv.VariableDescriber is IRepeaterFormulaVariableDescriber && ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula == FormulaValues.Count)
                .Select(iv => new RepeaterSummaryCountElement(((IRepeaterFormulaItem)iv).Value.Value.HasValue ? (int)((IRepeaterFormulaItem)iv).Value.Value.Value : 0
                                                        , FormulaValues.Count
                                                        , true
                                                        , FormulaValues.Count.GetValvaRexValue())).FirstOrDefault();

            // Same pattern as Count, for AgendaCount with false as the third argument;
            // ConfirmedAgendaCount and ExtraCount below differ only in their formula.
            _AgendaCount = _Items
                .Where(iv => iv.VariableDescriber is IRepeaterFormulaVariableDescriber && ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula == FormulaValues.AgendaCount)
                .Select(iv => new RepeaterSummaryCountElement(((IRepeaterFormulaItem)iv).Value.Value.HasValue ? (int)((IRepeaterFormulaItem)iv).Value.Value.Value : 0
                                                        , FormulaValues.AgendaCount
                                                        , false
                                                        , FormulaValues.AgendaCount.GetValvaRexValue())).FirstOrDefault();

            _ConfirmedAgendaCount = _Items
                .Where(iv => iv.VariableDescriber is IRepeaterFormulaVariableDescriber && ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula == FormulaValues.ConfirmedAgendaCount)
                .Select(iv => new RepeaterSummaryCountElement(((IRepeaterFormulaItem)iv).Value.Value.HasValue ? (int)((IRepeaterFormulaItem)iv).Value.Value.Value : 0
                                                        , FormulaValues.ConfirmedAgendaCount
                                                        , false
                                                        , FormulaValues.ConfirmedAgendaCount.GetValvaRexValue())).FirstOrDefault();

            _ExtraCount = _Items
                .Where(iv => iv.VariableDescriber is IRepeaterFormulaVariableDescriber && ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula == FormulaValues.ExtraCount)
                .Select(iv => new RepeaterSummaryCountElement(((IRepeaterFormulaItem)iv).Value.Value.HasValue ? (int)((IRepeaterFormulaItem)iv).Value.Value.Value : 0
                                                        , FormulaValues.ExtraCount
                                                        , false
                                                        , FormulaValues.ExtraCount.GetValvaRexValue())).FirstOrDefault();

            // Keeps Sum, Avg, Min and Max items whose describer also implements the
            // linked-variable interface. It converts VariableReference with Convert.ToInt32 and
            // finds the describer with that IdVariable; the lookup result is dereferenced
            // directly, so it must exist in _VariableDescribers. The boolean argument is true only
            // for Sum when the variable is not Hidden. A describer that is not
            // IGuiModeSettableVariableDescriber counts as not Hidden, because the null-conditional
            // comparison yields false. The element is labelled with the variable's Name and then
            // grouped by IdVariableRef.
            _AggregateElements = _Items
                .Where(iv => ((iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Sum
                                || (iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Avg
                                || (iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Min
                                || (iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Max
                            )
                            && iv.VariableDescriber is IRepeaterFormulaVariableLinkedVariableDescriber
                            && !(_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)).InputType == InputTypes.Product)
                     )
                .Select(iv => new RepeaterSummaryAggregateElement(((IRepeaterFormulaItem)iv).Value.Value
                                                                , ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula
                                                                , _VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)).IdVariable
                                                                , !((_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)) as IGuiModeSettableVariableDescriber)?.GuiMode == Enums.Model.ModelVariable.GuiModeValues.Hidden) && ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula == FormulaValues.Sum
                                                                , _VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)).Name))
                .GroupBy(e => e.IdVariableRef)
                .ToDictionary(g => g.Key, g => g.AsEnumerable());

            // Takes the complement of the filter above: the same aggregate items, but only those
            // whose referenced variable has InputType Product. The key reference is parsed into a
            // KeyTypes value, and the label is the variable's Name, a space, and that key's
            // display value. The boolean is true only for a Sum on a variable that is not Hidden
            // and whose key is visible. Price, Qty, PriceCalculated, Subtotal and Total each
            // require their matching ProductParamsVisibility flag; for example, a Qty sum with
            // IsVisibleQuantity false gives false. Any other key needs only Sum and not Hidden.
            _ProductAggregateElements = _Items
                .Where(iv => ((iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Sum
                                || (iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Avg
                                || (iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Min
                                || (iv.VariableDescriber as IRepeaterFormulaVariableDescriber)?.Formula == FormulaValues.Max
                            )
                            && iv.VariableDescriber is IRepeaterFormulaVariableLinkedVariableDescriber
                            && _VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)).InputType == InputTypes.Product
                     )
                .Select(iv => new RepeaterSummaryProductAggregateElement(((IRepeaterFormulaItem)iv).Value.Value
                                                                , ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula
                                                                , ((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference))).IdVariable
                                                                , ((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>()
                                                                , ((IRepeaterFormulaVariableDescriber)iv.VariableDescriber).Formula == FormulaValues.Sum
                                                                    && !(((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)))?.GuiMode == Enums.Model.ModelVariable.GuiModeValues.Hidden)
                                                                    && (((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>() != KeyTypes.Price || ((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference))).ProductParamsVisibility.IsVisiblePrice)
                                                                    && (((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>() != KeyTypes.Qty || ((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference))).ProductParamsVisibility.IsVisibleQuantity)
                                                                    && (((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>() != KeyTypes.PriceCalculated || ((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference))).ProductParamsVisibility.IsVisibleFinalPrice)
                                                                    && (((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>() != KeyTypes.Subtotal || ((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference))).ProductParamsVisibility.IsVisibleSubtotal)
                                                                    && (((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>() != KeyTypes.Total || ((IProductVariableDescriber)_VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference))).ProductParamsVisibility.IsVisibleTotal)
                                                                , _VariableDescribers.FirstOrDefault(vd => vd.IdVariable == Convert.ToInt32(((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableReference)).Name + " " + ((IRepeaterFormulaVariableLinkedVariableDescriber)iv.VariableDescriber).VariableKeyReference.AsValvaRexValueOrDefault<KeyTypes>().GetValvaRexValue()))
                .GroupBy(e => e.IdVariableRef)
                .ToDictionary(g => g.Key, g => g.AsEnumerable());

            // Passing the product sequence to Union relies on
            // RepeaterSummaryProductAggregateElement converting to RepeaterSummaryAggregateElement
            // through IEnumerable covariance. Union also drops elements that the default equality
            // comparer treats as equal.
            _Sums = _AggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Sum))
                .Union(_ProductAggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Sum)));
            // Averages, Mins and Maxes repeat the Sums query for the Avg, Min and Max formulas, so
            // each list keeps the same ordering and duplicate rules.
            _Averages = _AggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Avg))
                .Union(_ProductAggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Avg)));
            _Mins = _AggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Min))
                .Union(_ProductAggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Min)));
            _Maxes = _AggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Max))
                .Union(_ProductAggregateElements.Values.SelectMany(l => l.Where(ag => ag.Type == FormulaValues.Max)));


        }
    }
}
