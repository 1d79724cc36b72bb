/*
 * Declares a user list searcher view model and the filter data it exposes. The filter bundles a
 * formula definition, a DataContainer and extra list value properties. The searcher adds the
 * current list, an availability flag, the current value with an awaited setter, a search field and
 * the visible fields.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Data;
using ValvaRex.Workflow.Infrastructure;

namespace ValvaRex.Workflow.ViewModels
{
    /// <summary>
    /// All members are read-only, so consumers can inspect the filter inputs but cannot replace
    /// them through this interface.
    /// </summary>
    public interface IUserListFilterData
    {
        FormulaDefinition UserListItemFilterFormula { get; }
        DataContainer DataContainer { get; }
        IEnumerable<IUserListValuesProperties> AdditionalUserListValuesProperties { get; }
    }

    public interface IUserListSearcherViewModel : IWorkflowViewModel, IAsyncNotifyPropertyChanged
    {
        IUserListFilterData FilterData { get; }

        string CurrentUserList { get; }

        bool AvailableItems { get; }

        /// <summary>
        /// Takes a whole UserListSearcherValue rather than a single field value.
        /// </summary>
        Task SetUserListItemValue(UserListSearcherValue userListSearcherValue);

        UserListSearcherValue CurrentUserListSearcherValue { get; }

        UserListSearcherFields SearchField { get; }

        IEnumerable<UserListSearcherFields> VisibleFields { get; }
    }
}
