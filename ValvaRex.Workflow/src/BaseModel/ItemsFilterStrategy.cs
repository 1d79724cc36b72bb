/*
 * Splits a fixed list of workflow items into subsets by the flags and interfaces of each item's
 * VariableDescriber, and passes each subset to a caller-supplied factory that builds the returned
 * collection. An item counts as recomputing only when its describer implements
 * IRecomputingEnablerVariableDescriber and IsRecomputingEnabler is true. The dependent and
 * always-calculated interfaces then split that set or its complement further. A null
 * VariableDescriber fails every `is` test, so such an item always falls on the non-recomputing
 * side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Conditions;

namespace ValvaRex.Workflow.BaseModel
{
  internal class ItemsFilterStrategy<TCollection, TItem> : IItemsFilterStrategy<TCollection, TItem>
    where TCollection : IBaseItems
    where TItem : IBaseItem
  {
    /// <summary>
    /// Snapshot taken once in the constructor and never changed afterward, so every query,
    /// including lazy ones the factory keeps, reads the same contents.
    /// </summary>
    private readonly List<TItem> _Items;
    private readonly Func<IEnumerable<TItem>, TCollection> _ConstructionFunc;

    /// <summary>
    /// Both arguments must be non-null; the Conditions checks throw before any field is set.
    /// </summary>
    public ItemsFilterStrategy(IEnumerable<TItem> items, Func<IEnumerable<TItem>,TCollection> constructionFunc)
    {
      Condition.Requires(items).IsNotNull();
      Condition.Requires(constructionFunc).IsNotNull();
      _Items = items.ToList();
      _ConstructionFunc = constructionFunc;
    }


    /// <summary>
    /// Selects recomputing items whose describer also implements the dependent interface; with
    /// GetNonDependentRecomputingItems this splits GetRecomputingItems into two disjoint parts.
    /// </summary>
    public TCollection GetDependentRecomputingItems()
    {
      return _ConstructionFunc(_Items.Where(v => v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s && v.VariableDescriber is Describers.IRecomputingEnablerDependentVariableDescriber && s.IsRecomputingEnabler));
    }

    /// <summary>
    /// Requires IsHidden and IsReadOnly both true and excludes recomputing items; the next two
    /// methods split exactly this set on the dependent interface.
    /// </summary>
    public TCollection GetHiddenAndReadonlyNonRecomputingItems()
      => _ConstructionFunc(_Items.Where(v => v.IsHidden && v.IsReadOnly && (!(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s) || !s.IsRecomputingEnabler)));

    public TCollection GetHiddenAndReadonlyNonDependentRecomputingItems()
      => _ConstructionFunc(_Items.Where(v => v.IsHidden && v.IsReadOnly && (!(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s) || !s.IsRecomputingEnabler) && !(v.VariableDescriber is Describers.IRecomputingEnablerDependentVariableDescriber)));

    public TCollection GetHiddenAndReadonlyDependentRecomputingItems()
      => _ConstructionFunc(_Items.Where(v => v.IsHidden && v.IsReadOnly && (!(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s) || !s.IsRecomputingEnabler) && v.VariableDescriber is Describers.IRecomputingEnablerDependentVariableDescriber));

    /// <summary>
    /// Example: an enabler describer with IsRecomputingEnabler true that implements
    /// IAlwaysCalculatedVariableDescriber but not the dependent interface is returned here and not
    /// by GetAlwaysCalculatedDependentRecomputingItems.
    /// </summary>
    public TCollection GetAlwaysCalculatedNonDependentRecomputingItems()
      => _ConstructionFunc(_Items.Where(v => v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s && s.IsRecomputingEnabler && !(v.VariableDescriber is Describers.IRecomputingEnablerDependentVariableDescriber) && v.VariableDescriber is Describers.IAlwaysCalculatedVariableDescriber));

    public TCollection GetAlwaysCalculatedDependentRecomputingItems()
      => _ConstructionFunc(_Items.Where(v => v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s && s.IsRecomputingEnabler && v.VariableDescriber is Describers.IRecomputingEnablerDependentVariableDescriber && v.VariableDescriber is Describers.IAlwaysCalculatedVariableDescriber));

    public TCollection GetAlwaysCalculatedNonRecomputingItems()
      => _ConstructionFunc(_Items.Where(v => (!(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s) || !s.IsRecomputingEnabler || !(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber)) && v.VariableDescriber is Describers.IAlwaysCalculatedVariableDescriber));

    public TCollection GetNonDependentRecomputingItems()
    {
      return _ConstructionFunc(_Items.Where(v => v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s && !(v.VariableDescriber is Describers.IRecomputingEnablerDependentVariableDescriber) && s.IsRecomputingEnabler));
    }

    /// <summary>
    /// Exact complement of GetRecomputingItems: a describer that is not an enabler, or is one with
    /// IsRecomputingEnabler false, lands here whatever other interfaces it has.
    /// </summary>
    public TCollection GetNonRecomputingItems()
    {
      return _ConstructionFunc(_Items.Where(v => !(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s) || !s.IsRecomputingEnabler || !(v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber)));
    }

    public TCollection GetRecomputingItems()
    {
      return _ConstructionFunc(_Items.Where(v => v.VariableDescriber is Describers.IRecomputingEnablerVariableDescriber s && s.IsRecomputingEnabler));
    }
  }
}
