/*
 * Evaluates workflow formulas on the device. Most event methods forward unchanged to an inner
 * workflow Formula engine built for the Android platform. The condition methods first turn a
 * ConditionFormula tree into a SQL condition string and run it as an Sql-type formula.
 * DecodeGroupFilter walks that tree recursively and joins sub-groups, raw variable expressions and
 * category checks with each group's operator. Category checks are resolved at once through the
 * repositories, using the user and center fixed at construction, and become constant always-true
 * or always-false predicates before any SQL runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula;
using ValvaRex.Enums.Model.Formula.Enums;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Enums.Model.ModelVariable.VisibleCondition;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Formula
{
    public class Formula : IFormula
    {
        /// <summary>
        /// Constant SQL predicates that stand in for a resolved category check. The surrounding
        /// spaces keep them from fusing with the operators they are joined to.
        /// </summary>
        private const string TRUE = " 1 = 1 ";
        private const string FALSE = " 1 = 0 ";
        /// <summary>
        /// Inner engine used by every pass-through method and by the step-exit condition methods.
        /// </summary>
        private ValvaRex.Workflows.Formula.Formula _Formula;
        private IProductRevisionRepository _PoductRevisionRepository;
        private IEntityRevisionRepository _EntityRevisionRepository;
        private ICategoryRepository _CategoryRepository;
        private IListRepository _ListRepository;
        private IUserRepository _UserRepository;
        /// <summary>
        /// Center and user supply the IdCenter and IdUser passed to every repository call, and they
        /// stay fixed for the lifetime of this instance.
        /// </summary>
        private ICenter _Center;
        private IUser _User;

        public Formula(IProductRevisionRepository poductRevisionRepository, IEntityRevisionRepository entityRevisionRepository, ICategoryRepository categoryRepository, IListRepository listRepository, IUserRepository userRepository, ICenter center, IUser user)
        {
            // The inner engine is always created for the Android platform; no parameter selects
            // another platform.
            _Formula = new ValvaRex.Workflows.Formula.Formula(ValvaRex.Enums.Platform.Platform.Android);
            _PoductRevisionRepository = poductRevisionRepository;
            _EntityRevisionRepository = entityRevisionRepository;
            _CategoryRepository = categoryRepository;
            _ListRepository = listRepository;
            _UserRepository = userRepository;
            _Center = center;
            _User = user;
        }

        #region funzioni base
        /// <summary>
        /// Functions in this region are pure pass-throughs: the definition and parameters go
        /// unchanged to the inner engine, and its result is returned as is.
        /// </summary>
        public OnAutoCompilingEventResult ExecuteAutoCompilingEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteAutoCompilingEventExpression(definition, parameters);
        }

        public OnAutoCompilingFilterEventResult ExecuteAutoCompilingFilterEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteAutoCompilingFilterEventExpression(definition, parameters);
        }

        public OnPdfFilenameEventResult ExecutePdfFilenameEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecutePdfFilenameEventExpression(definition, parameters);
        }

        public OnSkipStepEventResult ExecuteSkipStepEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteSkipStepEventExpression(definition, parameters);
        }

        public OnSelectUserListEventResult ExecuteStepSelectUserListEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteStepSelectUserListEventExpression(definition, parameters);
        }

        public OnSelectUserListItemEventResult ExecuteStepSelectUserListItemEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteStepSelectUserListItemEventExpression(definition, parameters);
        }

        public OnDefaultValueEventResult<TValue> ExecuteVariableDefaultValueEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteVariableDefaultValueEventExpression<TValue>(definition, parameters);
        }

        public OnValidateEventResult ExecuteVariableValidateEventExpression(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments)
        {
            return _Formula.ExecuteVariableValidateEventExpression(definition, parameters, variableEventArguments);
        }

        public OnFormatEventResult<TValue> ExecuteVariableFormatEventExpression<TValue>(FormulaDefinition definition, DataContainer parameters, VariableEventArguments variableEventArguments)
        {
            return _Formula.ExecuteVariableFormatEventExpression<TValue>(definition, parameters, variableEventArguments);
        }
        #endregion

        #region funzioni di condizione
        /// <summary>
        /// Per gestire la formula server serve saper ritornare data un substring di filtri per il microformula sql.
        /// </summary>
        public OnSkipStepEventResult ExecuteSkipStepEventExpression(ConditionFormula definition, DataContainer parameters)
        {
            // A missing definition, or a definition without a condition group, counts as
            // satisfied. The result is Value = true, and no SQL is built or run.
            if (definition?.Group == null)
            {
                return new OnSkipStepEventResult()
                {
                    Value = true
                };
            }
            // Category checks are resolved here, while the string is built, so their repository
            // lookups run before the SQL executor ever sees the formula.
            string formula = DecodeGroupFilter(definition.Group, parameters);

            // The decoded string becomes the implementation of an Sql-type formula, so it is
            // evaluated as a SQL condition under the onSkipStep method name.
            FormulaDefinition formulaDefinition = new FormulaDefinition()
            {
                FormulaType = FormulaTypeValues.Sql,
                ValueType = ImplementationTypes.Formula,
                MethodName = Names.onSkipStep,
                Implementation = formula
            };

            // Skip-step and visible conditions run on a fresh SqlFormulaExecutor instead of the
            // inner engine, with bool as the result's value type.
            ValvaRex.Workflows.Formula.Sql.SqlFormulaExecutor formulaExecutor = new ValvaRex.Workflows.Formula.Sql.SqlFormulaExecutor();
            return formulaExecutor.ExecuteEventExpression<OnSkipStepEventResult, bool>(formulaDefinition, parameters);
        }
        public OnVisibleEventResult ExecuteVisibleEventExpression(ConditionFormula definition, DataContainer parameters)
        {
            // This is the same default as the skip-step case: with no group, the element is
            // reported visible.
            if (definition?.Group == null)
            {
                return new OnVisibleEventResult()
                {
                    Value = true
                };
            }
            string formula = DecodeGroupFilter(definition.Group, parameters);

            FormulaDefinition formulaDefinition = new FormulaDefinition()
            {
                FormulaType = FormulaTypeValues.Sql,
                ValueType = ImplementationTypes.Formula,
                MethodName = Names.onVisible,
                Implementation = formula
            };
            ValvaRex.Workflows.Formula.Sql.SqlFormulaExecutor formulaExecutor = new ValvaRex.Workflows.Formula.Sql.SqlFormulaExecutor();
            return formulaExecutor.ExecuteEventExpression<OnVisibleEventResult, bool>(formulaDefinition, parameters);
        }

        public OnStepExitEventResult ExecuteStepExitEventExpression(ConditionFormula definition, DataContainer parameters)
        {
            if (definition?.Group == null)
            {
                return new OnStepExitEventResult()
                {
                    Value = true
                };
            }
            string formula = DecodeGroupFilter(definition.Group, parameters);
            FormulaDefinition formulaDefinition = new FormulaDefinition()
            {
                FormulaType = FormulaTypeValues.Sql,
                ValueType = ImplementationTypes.Formula,
                MethodName = Names.onStepExit,
                Implementation = formula
            };
            // Step-exit conditions build the same Sql definition but hand it to the inner engine
            // rather than to a separate executor.
            return _Formula.ExecuteStepExitEventExpression(formulaDefinition, parameters);
        }

        public OnSummaryStepExitEventResult ExecuteSummaryStepExitEventExpression(ConditionFormula definition, DataContainer parameters)
        {
            if (definition?.Group == null)
            {
                return new OnSummaryStepExitEventResult()
                {
                    Value = true
                };
            }
            string formula = DecodeGroupFilter(definition.Group, parameters);
            FormulaDefinition formulaDefinition = new FormulaDefinition()
            {
                FormulaType = FormulaTypeValues.Sql,
                ValueType = ImplementationTypes.Formula,
                MethodName = Names.onStepExit,
                Implementation = formula
            };
            return _Formula.ExecuteSummaryStepExitEventExpression(formulaDefinition, parameters);
        }

        public OnRepeatedStepExitEventResult ExecuteRepeatedStepExitEventExpression(ConditionFormula definition, DataContainer parameters)
        {
            if (definition?.Group == null)
            {
                return new OnRepeatedStepExitEventResult()
                {
                    Value = true
                };
            }
            string formula = DecodeGroupFilter(definition.Group, parameters);
            FormulaDefinition formulaDefinition = new FormulaDefinition()
            {
                FormulaType = FormulaTypeValues.Sql,
                ValueType = ImplementationTypes.Formula,
                MethodName = Names.onRepeatedStepExit,
                Implementation = formula
            };
            return _Formula.ExecuteRepeatedStepExitEventExpression(formulaDefinition, parameters);
        }
        #endregion

        #region funzioni lista utente
        /// <summary>
        /// User list searcher functions also forward unchanged to the inner engine.
        /// </summary>
        public OnUserListSearcherEventResult ExecuteUserListSearcherEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteUserListSearcherEventExpression(definition, parameters);
        }
        public OnUserListSearcherFilterEventResult ExecuteUserListSearcherFilterEventExpression(FormulaDefinition definition, DataContainer parameters)
        {
            return _Formula.ExecuteUserListSearcherFilterEventExpression(definition, parameters);
        }
        #endregion

        #region funzioni di decodifica dei filtri
        private string DecodeCategoryFilter(CategoryDefinition category, DataContainer dataContainer)
        {
            // Finds the data-container variable named by the category. When names are duplicated,
            // the first match wins.
            DataContainerVariable categoryVariable = dataContainer.Variables.FirstOrDefault(v => v.CdName == category.VariableName);
            // A named variable missing from the container makes the check false. Only the
            // pseudo-name @user may be missing, because it refers to the current user rather than
            // to a container value.
            if (categoryVariable == null && category.VariableName != "@user")
            {
                return FALSE;
            }
            // The variable's input type picks the evaluator. With no variable this can only be the
            // @user case, so the key falls back to "@user". A real variable named @user is
            // dispatched by its own input type instead.
            switch (categoryVariable?.CdInputType ?? (category.VariableName == "@user" ? "@user" : string.Empty))
            {
                case "CATEGORY_LIST":
                case "CATEGORY_RADIO":
                    return EvaluateCategoryCategoryListVariable(categoryVariable, category, dataContainer);
                case "RADIO":
                case "DDL":
                    return EvaluateCategoryListVariable(categoryVariable, category, dataContainer);
                case "PRODUCT":
                    return EvaluateCategoryProductVariable(categoryVariable, category, dataContainer);
                case "CUSTOMER":
                    return EvaluateCategoryCustomerVariable(categoryVariable, category, dataContainer);
                case "@user":
                    return EvaluateCategoryUserVariable(category, dataContainer);
                default:
                    // Any other input type throws NotImplementedException, which aborts the whole
                    // group decoding and the condition method that called it.
                    throw new NotImplementedException();
            }
        }
        private string EvaluateCategoryProductVariable(DataContainerVariable productData, CategoryDefinition category, DataContainer dataContainer)
        {
            // Reads the product Guid from the variable's values. A null value makes the check
            // false without any repository call.
            Guid? value = (Guid?)productData.Values[KeyTypes.UiProduct];
            if (value.HasValue && _PoductRevisionRepository.IsProductInCategory(category.CategoryFilterGroup, dataContainer, value.Value, _User.IdUser, _Center.IdCenter))
            {
                return TRUE;
            }
            return FALSE;
        }

        private string EvaluateCategoryCustomerVariable(DataContainerVariable customerData, CategoryDefinition category, DataContainer dataContainer)
        {
            // Customers follow the same rule: a null entity Guid yields false; otherwise the
            // entity repository decides membership.
            Guid? value = (Guid?)customerData.Values[KeyTypes.UiEntity];
            if (value.HasValue && _EntityRevisionRepository.IsEntityInCategory(category.CategoryFilterGroup, dataContainer, value.Value, _Center.IdCenter, _User.IdUser))
            {
                return TRUE;
            }
            return FALSE;
        }

        private string EvaluateCategoryListVariable(DataContainerVariable listData, CategoryDefinition category, DataContainer dataContainer)
        {
            // For radio and drop-down variables, the selected item's Guid and its code are read
            // together. The Guid is needed to find the list that the code belongs to.
            Guid? listID = (Guid?)listData.Values[KeyTypes.Guid];
            string code = (string)listData.Values[KeyTypes.Value];
            if (listID.HasValue)
            {
                // The parent code identifies the list, so the code is tested within that list
                // rather than on its own.
                string listCode = _ListRepository.GetParentCode(listID.Value, _User.IdUser, _Center.IdCenter);
                if (_ListRepository.IsCodeInCategory(category.CategoryFilterGroup, dataContainer, listCode, code, _User.IdUser, _Center.IdCenter))
                {
                    return TRUE;
                }
                return FALSE;
            }
            // Without a selected item Guid the check is false, even when a code is present.
            return FALSE;
        }

        private string EvaluateCategoryCategoryListVariable(DataContainerVariable categoryData, CategoryDefinition category, DataContainer dataContainer)
        {
            // Category-list variables carry both the item code and its classification code, and
            // the category repository checks the pair as read.
            string code = (string)categoryData.Values[KeyTypes.Value];
            string categoryCode = (string)categoryData.Values[KeyTypes.Classification];
            if (_CategoryRepository.IsCodeInCategory(category.CategoryFilterGroup, dataContainer, categoryCode, code, _User.IdUser, _Center.IdCenter))
            {
                return TRUE;
            }
            return FALSE;
        }

        private string EvaluateCategoryUserVariable(CategoryDefinition category, DataContainer dataContainer)
        {
            // Only the current user from construction is tested; no container value is read in the
            // @user case.
            if (_UserRepository.IsUserInCategory(category.CategoryFilterGroup, dataContainer, _User.IdUser, _Center.IdCenter))
            {
                return TRUE;
            }
            return FALSE;
        }

        private string DecodeVariableFilter(string variable)
        {
            // Variable conditions are inserted into the SQL text exactly as they are stored in the
            // group.
            return variable;
        }

        // questa funzione costruisce la where della query finale
        private string DecodeGroupFilter(ConditionGroup group, DataContainer dataContainer)
        {
            // The group operator is padded with spaces and placed between each pair of decoded
            // children. A null operator leaves just the two spaces.
            string filter = group.Operator;
            filter = " " + filter + " ";
            // Each group is wrapped in parentheses. Example: operator AND, one sub-group giving (
            // a = 1 ), the variable b > 2 and a category that resolves true yield roughly ( ( a =
            // 1 ) AND b > 2 AND 1 = 1 ), plus extra spaces and line breaks.
            StringBuilder sb = new StringBuilder(" ( ");
            // Children are listed sub-groups first, then variables, then categories, and they
            // appear between the operators in that order.
            List<string> filterList = new List<string>();
            // Null child collections are skipped, so a group with none of them yields an empty
            // pair of parentheses.
            if (group.Groups != null)
            {
                foreach (var subGroup in group.Groups)
                {
                    // Recursion produces nested parentheses, so each sub-group keeps its own
                    // operator inside its own bracket.
                    filterList.Add(" " + DecodeGroupFilter(subGroup, dataContainer));
                }
            }
            if (group.Variables != null)
            {
                foreach (var variable in group.Variables)
                {
                    filterList.Add(" " + DecodeVariableFilter(variable));
                }
            }
            if (group.Categories != null)
            {
                foreach (var category in group.Categories)
                {
                    filterList.Add(" " + DecodeCategoryFilter(category, dataContainer));
                }
            }
            // string.Join puts the separator only between children, so a group with a single child
            // contains no operator.
            sb.AppendLine(string.Join(filter, filterList.ToArray()));
            sb.AppendLine(" ) ");
            return sb.ToString();
        }

        #endregion
    }
}
