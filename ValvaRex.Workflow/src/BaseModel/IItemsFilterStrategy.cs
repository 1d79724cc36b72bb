/*
 * Splits a collection of items into sub-collections by how they recompute: recomputing or not,
 * dependent or not, and among those the hidden or read-only items and the always-calculated items.
 * Every method returns the caller's TCollection type, bound to IBaseItems, over items bound to
 * IBaseItem, so IBaseItem.IsHidden and IsReadOnly are available to implementations.
 */
namespace ValvaRex.Workflow.BaseModel
{
    internal interface IItemsFilterStrategy<TCollection, TItem>
        where TCollection : IBaseItems
        where TItem : IBaseItem
    {
        TCollection GetRecomputingItems();
        TCollection GetNonDependentRecomputingItems();
        TCollection GetDependentRecomputingItems();
        TCollection GetNonRecomputingItems();
        TCollection GetHiddenAndReadonlyNonDependentRecomputingItems();
        TCollection GetHiddenAndReadonlyDependentRecomputingItems();
        TCollection GetHiddenAndReadonlyNonRecomputingItems();
        TCollection GetAlwaysCalculatedNonDependentRecomputingItems();
        TCollection GetAlwaysCalculatedDependentRecomputingItems();
        TCollection GetAlwaysCalculatedNonRecomputingItems();
    }
}
