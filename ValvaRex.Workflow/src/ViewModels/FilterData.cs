/*
 * Pairs a category filter group with the data container it is applied to, and CustomerViewModel
 * exposes this pair as FilterData.
 */
using ValvaRex.Workflow.ViewModels;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Formula.Model;
using CategoryFilter = ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.ViewModels
{
    internal class FilterData : IFilterData
    {
        private readonly CategoryFilter.CategoryFilterGroup _Filter;
        private readonly DataContainer _DataContainer;

        public CategoryFilter.CategoryFilterGroup Filter
        {
            get
            {
                return _Filter;
            }
        }

        public DataContainer DataContainer
        {
            get
            {
                return _DataContainer;
            }
        }

        public FilterData(CategoryFilter.CategoryFilterGroup filter, DataContainer dataContainer)
        {
            _Filter = filter;
            // Without a filter the container is not kept, so DataContainer is null whenever Filter
            // is null.
            if (_Filter != null)
            {
                _DataContainer = dataContainer;
            }
        }
    }
}
