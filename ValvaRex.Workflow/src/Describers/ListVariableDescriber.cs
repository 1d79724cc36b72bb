/*
 * Describes a list-backed variable. Besides the common settings passed to VariableDescriber, it
 * stores a list code, visibility flags for documents, additional data and categories, a category
 * filter, and three formulas: default value, user-list selector and user-list filter. Everything
 * is read-only after construction and exposed through getters. The item builder receives only the
 * describer, while the agenda builder also receives a list repository and a center id, which the
 * describer keeps for that call alone. The empty data container comes with slots for value,
 * description and guid.
 */
using System;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Utils;
using ValvaRex.Workflow.Contracts;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.DocumentModel;
using VisibleCondition = ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using CategoryFilter = ValvaRex.Enums.Model.ModelVariable.CategoryFilter;

namespace ValvaRex.Workflow.Describers {
    internal class ListVariableDescriber : VariableDescriber, IListVariableDescriber {
        private readonly GuiModeValues _GuiMode;
        private readonly bool _IsRecomputingEnabler;
        private readonly bool _AdditionalDataVisible;
        private readonly bool _DocumentsVisible;
        private readonly bool _CategoriesVisible;
        private readonly CategoryFilter.CategoryFilterGroup _CategoryFilter;
        private readonly FormulaDefinition _DefaultValueFormula;
        private readonly FormulaDefinition _UserListSelectorFormula;
        private readonly String _ListCode;
        /// <summary>
        /// Together with _IdCenter, this is held only to be handed to ListAgendaItemBuilder in
        /// GetAgendaItemBuilder, and neither has a public getter.
        /// </summary>
        private readonly IListRepository _ListRepository;
        private readonly Int64 _IdCenter;
        private readonly FormulaDefinition _UserListFilterFormula;

        /// <summary>
        /// The parameter order differs from the other describers: visibleCondition comes before
        /// listCode and guiMode here, while LabelVariableDescriber takes guiMode before
        /// visibleCondition. Positional callers must match this exact sequence.
        /// </summary>
        public ListVariableDescriber(
            Int64 idModelRevision,
            Int64 idStep,
            Int64 idVariable,
            InputTypes inputType,
            String label,
            String name,
            Boolean mandatory,
            Int32 order,
            ValueTypes valueType,
            VisibleCondition.ConditionFormula visibleCondition,
            String listCode,
            Boolean isRecomputingEnabler,
            GuiModeValues guiMode,
            Boolean documentsVisible,
            Boolean additionalDataVisible,
            Boolean categoriesVisible,
            CategoryFilter.CategoryFilterGroup categoryFilter,
            FormulaDefinition defaultValueFormula,
            FormulaDefinition userListSelectorFormulaForAutoCompile, 
            IListRepository listRepository, 
            Int64 idCenter, 
            FormulaDefinition userListFilterFormulaForAutoCompile) :
            base(idModelRevision, idStep, idVariable, inputType, label, name, mandatory, order, valueType, visibleCondition) {
            _GuiMode = guiMode;
            _IsRecomputingEnabler = isRecomputingEnabler;
            _DocumentsVisible = documentsVisible;
            _AdditionalDataVisible = additionalDataVisible;
            _CategoriesVisible = categoriesVisible;
            _CategoryFilter = categoryFilter;
            _DefaultValueFormula = defaultValueFormula;
            _ListCode = listCode;
            _ListRepository = listRepository;
            _IdCenter = idCenter;
            // The two parameters ending in ForAutoCompile are stored under shorter field names but
            // come back out through AutoCompileUserListSelectorFormula and
            // AutoCompileUserListFilterFormula.
            _UserListSelectorFormula = userListSelectorFormulaForAutoCompile;
            _UserListFilterFormula = userListFilterFormulaForAutoCompile;
        }

        public Boolean AdditionalDataVisible {
            get {
                return _AdditionalDataVisible;
            }
        }

        public Boolean CategoriesVisible {
            get {
                return _CategoriesVisible;
            }
        }

        public Boolean DocumentsVisible {
            get {
                return _DocumentsVisible;
            }
        }

        public GuiModeValues GuiMode {
            get {
                return _GuiMode;
            }
        }

        public Boolean IsRecomputingEnabler {
            get {
                return _IsRecomputingEnabler;
            }
        }

        public CategoryFilter.CategoryFilterGroup CategoryFilter {
            get {
                return _CategoryFilter;
            }
        }

        public FormulaDefinition DefaultValueFormula {
            get {
                return _DefaultValueFormula;
            }
        }

        public FormulaDefinition AutoCompileUserListSelectorFormula {
            get {
                return _UserListSelectorFormula;
            }
        }

        public String ListCode {
            get {
                return _ListCode;
            }
        }

        public FormulaDefinition AutoCompileUserListFilterFormula {
            get {
                return _UserListFilterFormula;
            }
        }
        public override IItemBuilder GetItemBuilder() {
            return new ListItemBuilder(this);
        }

        public override IAgendaItemBuilder GetAgendaItemBuilder() {
            // Unlike GetItemBuilder, the agenda builder needs repository access and the center id,
            // so both are forwarded along with the describer itself.
            return new ListAgendaItemBuilder(this, _ListRepository, _IdCenter);
        }

        /// <summary>
        /// It presets three empty slots, for the value, description and guid keys. Each key
        /// is assigned by the indexer, so a repeated key would overwrite the earlier one rather
        /// than throw.
        /// </summary>
        public override DataContainerVariable GetEmptyDataContainerVariable() {
            // The indexer assignments in this nested initializer run on the Values collection that
            // the constructor already created; they do not replace it. Values must therefore be
            // non-null once construction finishes, or the initializer throws a
            // NullReferenceException.
            return new DataContainerVariable(Name, InputType.GetValvaRexValue(), ValueType.GetValvaRexValue()) {
                           Values = {
                               [KeyTypes.Value] = null,
                               [KeyTypes.Dsc] = null,
                               [KeyTypes.Guid] = null
                           }
                       };
        }
    }
}
