/*
 * Carries the inputs for filtering user list items: the filter formula, the data container it is
 * evaluated against, and the additional user list properties. All are fixed at construction and
 * exposed read-only.
 */
using System.Collections.Generic;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Workflow.ViewModels
{
    internal class UserListFilterData : IUserListFilterData
    {
        #region Fields

        private readonly FormulaDefinition _UserListItemFilterFormula;
        private readonly DataContainer _DataContainer;
        private readonly IEnumerable<IUserListValuesProperties> _AdditionalUserListValuesProperties;

        #endregion Fields

        #region Properties

        public FormulaDefinition UserListItemFilterFormula => _UserListItemFilterFormula;

        public DataContainer DataContainer => _DataContainer;

        public IEnumerable<IUserListValuesProperties> AdditionalUserListValuesProperties => _AdditionalUserListValuesProperties;


        #endregion Properties

        #region Constructors

        /// <summary>
        /// The data container is kept only when a filter formula is given; with a null formula
        /// DataContainer stays null whatever was passed, while the additional properties are stored
        /// as received.
        /// </summary>
        public UserListFilterData(FormulaDefinition userListItemFilterFormula, DataContainer dataContainer, IEnumerable<IUserListValuesProperties> additionalUserListValuesProperties)
        {
            _UserListItemFilterFormula = userListItemFilterFormula;
            if (_UserListItemFilterFormula != null)
            {
                _DataContainer = dataContainer;
            }
            _AdditionalUserListValuesProperties = additionalUserListValuesProperties;
        }

        #endregion Constructors
    }
}
