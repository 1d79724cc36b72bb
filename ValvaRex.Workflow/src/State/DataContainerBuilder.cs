/*
 * Builds DataContainer objects, each a set of user, center and system fields plus variable lists,
 * from the user, center and model given at construction. Each public Create method checks its
 * arguments and gets a fresh container from CreateDataContainer. It fills Variables with
 * earlier-step values from GetPreviousStepsDataContainerVariable, then appends items of the
 * current step, a summary step or both, and in some cases adds the current step's user list
 * containers. Many public methods only forward to another one, so several formula kinds get the
 * same variables. Earlier-step results are cached per instance by the set of requested variable
 * ids, and each call gets its own copy of the list.
 */
using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Workflow.Describers;
using System.Linq;
using Conditions;
using System;
using ValvaRex.Enums.Model.ModelVariable;
using IModel = ValvaRex.Workflow.DocumentModel.IModel;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Holds one user, center and model for its lifetime, so every container it builds reflects
    /// that same context.
    /// </summary>
    class DataContainerBuilder : IDataContainerBuilder
    {
        private readonly IUser _User;
        private readonly ICenter _Center;
        /// <summary>
        /// Read both for system fields and for earlier-step items; the cache below keeps whatever
        /// these items held when a given id set was first resolved.
        /// </summary>
        private readonly IModel _Model;

        /// <summary>
        /// The key is the sorted list of variable ids, and the value is the resolved list.
        /// This list must never be handed out directly.
        /// </summary>
        private readonly Dictionary<string, List<DataContainerVariable>> _PreviousStepsDataContainersCache;

        /// <summary>
        /// Throws if any argument is null. The cache starts empty and lives as long as this
        /// builder.
        /// </summary>
        public DataContainerBuilder(IUser user, ICenter center, IModel model)
        {
            Condition.Requires(user, nameof(user)).IsNotNull();
            Condition.Requires(center, nameof(center)).IsNotNull();
            Condition.Requires(model, nameof(model)).IsNotNull();

            _User = user;
            _Center = center;
            _Model = model;

            _PreviousStepsDataContainersCache = new Dictionary<string, List<DataContainerVariable>>();
        }

        /// <summary>
        /// Reads the current user, center and model fields on every call; nothing here is cached.
        /// Variables and UserListVariables are left unset for the calling method to fill.
        /// </summary>
        DataContainer CreateDataContainer()
        {
            var systemVariables = new SystemVariables
            {
                IsPlannedTask = _Model.CreatedFromAgenda,
                CreationDate = _Model.BeginDate,
            };

            var centerVariables = new CenterVariables
            {
                Description = _Center.DsCenterDescription,
                BusinessName = _Center.DsBusinessName,
                Phone = _Center.TxPhone,
                Fax = _Center.TxFax,
                Mobile = _Center.TxMobile,
                Email = _Center.TxEmail,
                WebSite = _Center.TxWebSite,
                Tax = _Center.TxTaxCode,
                Vat = _Center.TxVatCode,
                Address = _Center.TxAddress,
                Zip = _Center.TxZip,
                City = _Center.TxCity,
                Province = _Center.TxProvince,
                Country = _Center.TxCountry
            };

            var userVariables = new UserVariables()
            {
                FirstName = _User.TxFirstName,
                LastName = _User.TxLastName,
                Phone = _User.TxPhone,
                Mobile = _User.TxMobile,
                Email = _User.TxEmail
            };

            return new DataContainer()
            {
                UserVariables = userVariables,
                CenterVariables = centerVariables,
                SystemVariables = systemVariables,
            };
        }

        /// <summary>
        /// Returns one DataContainerVariable per variable describer, filled with the matching
        /// earlier-step values where a match exists. The first call for an id set does the work and
        /// stores the result. Later calls with the same ids return a new list built from the stored
        /// one, so callers can append current-step variables without changing the cache. The list
        /// copy shares its elements with the cache.
        /// </summary>
        List<DataContainerVariable> GetPreviousStepsDataContainerVariable(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            var idSteps = variableDescribers.Select(v => v.IdVariable).ToArray();
            // The cache key is the sorted id list, so it ignores order: {3, 5} and {5, 3} give the
            // same key, and a hit is taken only when the ids really match. The step describers
            // play no part in the key.
            var idKey = string.Join(",", idSteps.OrderBy(i => i));

            var result = new List<DataContainerVariable>();
            // Cache hit: only the outer list is new, so the stored entry's count and order stay
            // fixed whatever the caller appends.
            if (_PreviousStepsDataContainersCache.ContainsKey(idKey))
            {
                result = new List<DataContainerVariable>(_PreviousStepsDataContainersCache[idKey]);
            }
            else
            {

                // Cache miss: collects the data container variables of the items the model yields
                // for the given step describers.
                var previousStepsDataContainerVariable = _Model.GetStepsItemsForFormulaEvaluation(stepDescribers).GetDataContainersVariables();
                // Left outer join: each describer's empty container is paired with every
                // earlier-step container that has the same CdName, CdInputType and CdValueType.
                // When nothing matches, it gets one row whose DataContainer is null. The query is
                // lazy, so variableDescribers is enumerated a second time when the loop runs.
                var query = from emptyDataContainer in variableDescribers.Select(v => v.GetEmptyDataContainerVariable())
                               join dataContainer in previousStepsDataContainerVariable on new { emptyDataContainer.CdName, emptyDataContainer.CdInputType, emptyDataContainer.CdValueType }
                               equals new { dataContainer.CdName, dataContainer.CdInputType, dataContainer.CdValueType }
                               into temp
                            from dataContainers in temp.DefaultIfEmpty()
                            select new { EmptyDataContainer = emptyDataContainer, DataContainer = dataContainers };

                foreach (var equalityVariables in query)
                {
                    var element = equalityVariables.EmptyDataContainer;

                    // A null DataContainer means no earlier-step container matched, so the element
                    // keeps the default values its describer created.
                    if (equalityVariables.DataContainer != null)
                    {
                        // Pairs value entries by key. Keys present only in the earlier-step
                        // container are dropped, and keys present only in the empty one keep their
                        // defaults. ToList runs the join to the end before any entry of
                        // element.Values is written.
                        foreach (var v in element.Values.Join(equalityVariables.DataContainer.Values, d1 => d1.Key, d2 => d2.Key, (d1, d2) => new { KeyType = d1.Key, Value = d2.Value })
                                .ToList())
                        {
                            // Example: empty values {A: null, B: null} joined with earlier values
                            // {A: 5, C: 7} give {A: 5, B: null}.
                            element.Values[v.KeyType] = v.Value;
                        }
                    }
                    // Added whether or not a match was found, so each describer contributes at
                    // least one element.
                    result.Add(element);
                }

                // ContainsKey was false above, so this Add cannot meet an existing key.
                _PreviousStepsDataContainersCache.Add(idKey, result);
                // The stored list stays in the cache, and the caller gets a copy it may extend.
                result = new List<DataContainerVariable>(result);
            }

            return result;
        }

        /// <summary>
        /// Common case with earlier-step variables only. Several public methods forward here. The
        /// argument check below runs here even when a caller has already run it.
        /// </summary>
        DataContainer CreateForRecomputingItemDefaultValueFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            // Each step describer's IdStep must be among the IdStep values of the variable
            // describers, otherwise ArgumentException. Example: steps {1, 2} with variables only
            // from step 1 fail on step 2. An empty stepDescribers array always passes, because All
            // over no elements is true.
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            result.Variables = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            return result;
        }

        /// <summary>
        /// Runs the same checks as the method it calls, so invalid input fails here first with the
        /// same exceptions.
        /// </summary>
        public DataContainer CreateForSkipStepFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            return CreateForRecomputingItemDefaultValueFormula(stepDescribers, variableDescribers);
        }

        /// <summary>
        /// Appends only the current step's recomputing items after the earlier-step ones, and
        /// leaves UserListVariables unset.
        /// </summary>
        public DataContainer CreateForUserListFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            // AddRange goes onto the copy returned for this call, never onto the cached list.
            previousStepsDataContainerVariable.AddRange(currentStep.GetItems().GetRecomputingItems().GetDataContainersVariables());

            result.Variables = previousStepsDataContainerVariable;

            return result;
        }

        /// <summary>
        /// Earlier-step variables, then the current step's recomputing items, and also the current
        /// step's user list containers. Several searcher, validate and category filter methods
        /// forward here.
        /// </summary>
        public DataContainer CreateForNonRecomputingPhase(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            // Only recomputing items are taken here, not all items of the step.
            var recomputingCurrentStepVariables = currentStep.GetItems().GetRecomputingItems().GetDataContainersVariables();

            previousStepsDataContainerVariable.AddRange(recomputingCurrentStepVariables);

            result.Variables = previousStepsDataContainerVariable;

            // L'inserimento di un valore su una qualsiasi lista utente può dipendere da campi contenuti sia nel documento (in steps precedenti o step corrente)
            // che su altre ListeUtente caricate. Per questo motivo, dovendo decodificare la formula di calcolo del valore di inserimento
            // abbiamo bisogno di caricare anche tutte le altre ListeUtente presenti nello step corrente (per riferirle nelle formule)
            result.UserListVariables = currentStep.UserListValuesContainers.GetDataContainers().ToList();

            return result;
        }

        /// <summary>
        /// Same variables as a recomputing default-value formula: earlier steps only, no current
        /// step, no user lists.
        /// </summary>
        public DataContainer CreateForAutoCompilingUserListCalculationFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            return CreateForRecomputingItemDefaultValueFormula(stepDescribers, variableDescribers);
        }

        /// <summary>
        /// Earlier-step variables only, through the shared private method.
        /// </summary>
        public DataContainer CreateForCategoryFilter(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            return CreateForRecomputingItemDefaultValueFormula(stepDescribers, variableDescribers);
        }

        /// <summary>
        /// Same content as the non-recomputing phase: recomputing items of the current step plus
        /// its user list containers.
        /// </summary>
        public DataContainer CreateForCategoryFilterInStep(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            return this.CreateForNonRecomputingPhase(stepDescribers, variableDescribers, currentStep);
        }

        /// <summary>
        /// Unlike the non-recomputing phase, appends every item of the current step, not only the
        /// recomputing ones, plus its user list containers.
        /// </summary>
        public DataContainer CreateForFormatFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            // Earlier-step variables come first in the list, and current-step items follow.
            previousStepsDataContainerVariable.AddRange(currentStep.GetItems().GetDataContainersVariables());

            result.Variables = previousStepsDataContainerVariable;

            result.UserListVariables = currentStep.UserListValuesContainers.GetDataContainers().ToList();

            return result;
        }

        /// <summary>
        /// Same three parts as the ICommonStep format formula: earlier steps, all current-step
        /// items and the current step's user lists, here for an IStep.
        /// </summary>
        public DataContainer CreateForExitStepCheckConditionFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            previousStepsDataContainerVariable.AddRange(currentStep.GetItems().GetDataContainersVariables());

            result.Variables = previousStepsDataContainerVariable;

            result.UserListVariables = currentStep.UserListValuesContainers.GetDataContainers().ToList();

            return result;
        }

        /// <summary>
        /// For a summary step, appends its RepeaterFormulaItems instead of ordinary items, and sets
        /// no UserListVariables.
        /// </summary>
        public DataContainer CreateForExitSummaryCheckConditionFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ISummaryStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            previousStepsDataContainerVariable.AddRange(currentStep.RepeaterFormulaItems.GetDataContainersVariables());

            result.Variables = previousStepsDataContainerVariable;

            return result;
        }

        /// <summary>
        /// Combines a repeated step and its summary. Earlier-step variables come first, then the
        /// repeated step's items, then the summary's repeater items. User lists are taken from the
        /// repeated step only.
        /// </summary>
        public DataContainer CreateForExitRepeatedCheckConditionFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IRepeatedStep currentStep, ISummaryStep summaryStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.Requires(summaryStep, nameof(summaryStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            previousStepsDataContainerVariable.AddRange(currentStep.GetItems().GetDataContainersVariables());
            // Appended after the repeated step's items, so the final order is earlier steps,
            // repeated step, summary.
            previousStepsDataContainerVariable.AddRange(summaryStep.RepeaterFormulaItems.GetDataContainersVariables());

            result.Variables = previousStepsDataContainerVariable;

            // Comes from currentStep; summaryStep adds no user list containers.
            result.UserListVariables = currentStep.UserListValuesContainers.GetDataContainers().ToList();

            return result;
        }

        /// <summary>
        /// Earlier-step variables plus all items of the current step. No user list containers are
        /// added.
        /// </summary>
        public DataContainer CreateForUserListSave(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            previousStepsDataContainerVariable.AddRange(currentStep.GetItems().GetDataContainersVariables());

            result.Variables = previousStepsDataContainerVariable;

            return result;
        }

        /// <summary>
        /// Which CreateForFormatFormula overload runs depends on the compile-time types of the
        /// arguments. This one gives exactly the exit-step check container.
        /// </summary>
        public DataContainer CreateForFormatFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IStep currentStep)
        {
            return this.CreateForExitStepCheckConditionFormula(stepDescribers, variableDescribers, currentStep);
        }

        /// <summary>
        /// Four-argument overload for a repeated step and its summary; it matches the exit-repeated
        /// check container.
        /// </summary>
        public DataContainer CreateForFormatFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, IRepeatedStep currentStep, ISummaryStep summaryStep)
        {
            return this.CreateForExitRepeatedCheckConditionFormula(stepDescribers, variableDescribers, currentStep, summaryStep);
        }

        /// <summary>
        /// Validate formulas outside recomputation use the non-recomputing phase container.
        /// </summary>
        public DataContainer CreateForValidateFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            return this.CreateForNonRecomputingPhase(stepDescribers, variableDescribers, currentStep);
        }

        /// <summary>
        /// During recomputation only earlier-step variables are given, with no current-step items.
        /// </summary>
        public DataContainer CreateForRecomputingValidateFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            return this.CreateForRecomputingItemDefaultValueFormula(stepDescribers, variableDescribers);
        }

        /// <summary>
        /// Builds the same content as the private recomputing default-value method: system fields
        /// plus earlier-step variables.
        /// </summary>
        public DataContainer CreateForNonDependentRecomputingPhase(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            result.Variables = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            return result;
        }

        /// <summary>
        /// Earlier-step variables plus only the current step's non-dependent recomputing items, and
        /// no user list containers.
        /// </summary>
        public DataContainer CreateForDependentRecomputingPhase(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            Condition.Requires(stepDescribers, nameof(stepDescribers)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull();
            Condition.Requires(currentStep, nameof(currentStep)).IsNotNull();

            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescribers.All(s => variableDescribers.Select(v => v.IdStep).Distinct().Contains(s.IdStep)));

            var result = CreateDataContainer();

            var previousStepsDataContainerVariable = GetPreviousStepsDataContainerVariable(stepDescribers, variableDescribers);

            // Limited to non-dependent recomputing items, which is narrower than the recomputing
            // items used by the non-recomputing phase.
            var recomputingCurrentStepVariables = currentStep.GetItems().GetNonDependentRecomputingItems().GetDataContainersVariables();

            previousStepsDataContainerVariable.AddRange(recomputingCurrentStepVariables);

            result.Variables = previousStepsDataContainerVariable;

            return result;
        }

        /// <summary>
        /// Searcher formulas outside recomputation get the non-recomputing phase container,
        /// including user lists.
        /// </summary>
        public DataContainer CreateForUserListSearcherFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            return CreateForNonRecomputingPhase(stepDescribers, variableDescribers, currentStep);
        }

        /// <summary>
        /// Earlier-step variables only, as for other recomputing formulas.
        /// </summary>
        public DataContainer CreateForRecomputingUserListSearcherFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers)
        {
            return CreateForRecomputingItemDefaultValueFormula(stepDescribers, variableDescribers);
        }

        /// <summary>
        /// Forwards to the dependent recomputing phase, so only non-dependent recomputing items of
        /// the current step are appended.
        /// </summary>
        public DataContainer CreateForRecomputingUserListSearcherFilterFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            return CreateForDependentRecomputingPhase(stepDescribers, variableDescribers, currentStep);
        }

        /// <summary>
        /// Same container as the non-searcher validate and category filter formulas of the
        /// non-recomputing phase.
        /// </summary>
        public DataContainer CreateForUserListSearcherFilterFormula(IStepBaseDescriber[] stepDescribers, IEnumerable<IVariableDescriber> variableDescribers, ICommonStep currentStep)
        {
            return CreateForNonRecomputingPhase(stepDescribers, variableDescribers, currentStep);
        }
    }
}
