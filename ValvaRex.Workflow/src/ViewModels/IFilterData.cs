/*
 * Pairs a category filter group with a DataContainer; ICustomerViewModel exposes it as FilterData.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.ViewModels
{
    public interface IFilterData
    {
        CategoryFilterGroup Filter { get; }

        DataContainer DataContainer { get; }
    }
}
