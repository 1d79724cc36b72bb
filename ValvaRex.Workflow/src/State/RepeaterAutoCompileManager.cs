/*
 * Fills a repeater step with one row per item of a user list and returns the resulting summary
 * state. AutoCompileAsync runs the current step's selector formula over data from earlier steps to
 * pick the list. It gathers the latest in-workflow values of that list and asks the repository for
 * item codes, optionally narrowed by a filter formula's clauses. Each code becomes a row that is
 * advanced with Next, and the returned state replaces the summary state. A failing row is rolled
 * back with Previous and its code collected, and any collected code turns the result into an error
 * summary state.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.Formula.Events;
using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Formula;
using ValvaRex.Workflow.Contracts.Repositories;
using ValvaRex.Workflow.Contracts.Services;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Session;
using ValvaRex.Workflow.Workflow;

namespace ValvaRex.Workflow.State
{
    internal class RepeaterAutoCompileManager : IRepeaterAutoCompileManager
    {
        #region Atributes

        /// <summary>
        /// Only _User, _Center, _ModelSession, _Formula and _UserListValuesRepository are used
        /// directly in AutoCompileAsync. The remaining dependencies are held just to be handed on
        /// to ErrorSummaryStepState when rows fail.
        /// </summary>
        private readonly WorkflowConfiguration _Configuration;
        private readonly IModelSession _ModelSession;
        private readonly IFormula _Formula;
        private readonly IDeserializerFactory _DeserializerFactory;
        private readonly IUserListValuesRepository _UserListValuesRepository;
        private readonly IUserListFieldsRepository _UserListFieldsRepository;
        private readonly IEntityRevisionRepository _CustomerRevisionRepository;
        private readonly IProductRevisionRepository _ProductRevisionRepository;
        private readonly ICategoryRepository _CategoryRepository;
        private readonly IListRepository _ListRepository;
        private readonly IUserListSearcherItemRepository _UserListSearcherItemRepository;
        private readonly IInstanceVariableRepository _InstanceVariableRepository;
        private readonly IUser _User;
        private readonly ICenter _Center;
        private readonly IEnumerable<IAgendaItem> _AgendaItems;
        private readonly IFileManager _FileManager;
        private readonly ITDoxGps _GpsManager;
        private readonly IMediaManager _MediaManager;
        private readonly IImageCompressor _ImageCompressor;
        private readonly TimeZoneInfo _ClientTimeZoneInfo;
        private readonly TimeZoneInfo _EngineTimeZoneInfo;
        #endregion

        #region Constructors

        /// <summary>
        /// Each Condition check throws on a null argument before any field is assigned.
        /// </summary>
        public RepeaterAutoCompileManager(
            WorkflowConfiguration configuration,
            IModelSession modelSession,
            IFormula formula,
            IDeserializerFactory deserializerFactory,
            IUserListValuesRepository userListValuesRepository,
            IUserListFieldsRepository userListFieldsRepository,
            IEntityRevisionRepository customerRevisionRepository,
            IProductRevisionRepository productRevisionRepository,
            ICategoryRepository categoryRepository,
            IListRepository listRepository,
            IUserListSearcherItemRepository userListSearcherItemRepository,
            IUser user,
            ICenter center,
            IEnumerable<IAgendaItem> agendaItems,
            IFileManager fileManager,
            ITDoxGps gpsManager,
            IMediaManager mediaManager,
            IImageCompressor imageCompressor,
            IInstanceVariableRepository instanceVariableRepository,
            TimeZoneInfo clientTimeZoneInfo,
            TimeZoneInfo engineTimeZoneInfo)
        {
            Condition
                .Requires(configuration, nameof(configuration))
                .IsNotNull();
            Condition
                .Requires(modelSession, nameof(modelSession))
                .IsNotNull();
            Condition
                .Requires(formula, nameof(formula))
                .IsNotNull();
            Condition
                .Requires(deserializerFactory, nameof(deserializerFactory))
                .IsNotNull();
            Condition
               .Requires(userListValuesRepository, nameof(userListValuesRepository))
               .IsNotNull();
            Condition
              .Requires(customerRevisionRepository, nameof(customerRevisionRepository))
              .IsNotNull();
            Condition
             .Requires(productRevisionRepository, nameof(productRevisionRepository))
             .IsNotNull();
            Condition
                .Requires(categoryRepository, nameof(categoryRepository))
                .IsNotNull();
            Condition
                .Requires(listRepository, nameof(listRepository))
                .IsNotNull();
            Condition
                .Requires(userListSearcherItemRepository, nameof(userListSearcherItemRepository))
                .IsNotNull();
            Condition
                .Requires(user, nameof(user))
                .IsNotNull();
            Condition
                .Requires(center, nameof(center))
                .IsNotNull();
            Condition
                .Requires(agendaItems, nameof(agendaItems))
                .IsNotNull();
            Condition
                .Requires(fileManager, nameof(fileManager))
                .IsNotNull();
            Condition
                .Requires(gpsManager, nameof(gpsManager))
                .IsNotNull();
            Condition
                .Requires(mediaManager, nameof(mediaManager))
                .IsNotNull();
            Condition
                .Requires(imageCompressor, nameof(imageCompressor))
                .IsNotNull();
            Condition
                .Requires(instanceVariableRepository, nameof(instanceVariableRepository))
                .IsNotNull();
            Condition
                .Requires(clientTimeZoneInfo, nameof(clientTimeZoneInfo))
                .IsNotNull();
            Condition
                .Requires(engineTimeZoneInfo, nameof(engineTimeZoneInfo))
                .IsNotNull();

            _Configuration = configuration;
            _ModelSession = modelSession;
            _Formula = formula;
            _DeserializerFactory = deserializerFactory;
            _UserListValuesRepository = userListValuesRepository;
            _CustomerRevisionRepository = customerRevisionRepository;
            _ProductRevisionRepository = productRevisionRepository;
            _CategoryRepository = categoryRepository;
            _ListRepository = listRepository;
            _UserListSearcherItemRepository = userListSearcherItemRepository;
            _Center = center;
            _User = user;
            _AgendaItems = agendaItems;
            _FileManager = fileManager;
            _GpsManager = gpsManager;
            _MediaManager = mediaManager;
            _ImageCompressor = imageCompressor;
            _UserListFieldsRepository = userListFieldsRepository;
            _InstanceVariableRepository = instanceVariableRepository;
            _ClientTimeZoneInfo = clientTimeZoneInfo;
            _EngineTimeZoneInfo = engineTimeZoneInfo;
        }
        #endregion

        #region IRepeaterAutoCompileManager

        /// <summary>
        /// Se procesa las las formulas en cada detalle y se minipulan los estados de la detalle y el VM del sumario.
        /// Cuando finaliza el sumario se retorna el estado (nuevo) del sumario. Como valid o como error
        /// </summary>
        /// <param name="navigator">Pasajero que permite desplazarme por los estados</param>
        /// <param name="summaryStepState">estado del sumary</param>
        /// <returns>Nuevo estado del summary</returns>
        public async Task<ISummaryStepState> AutoCompileAsync(IStepNavigator navigator, ISummaryStepStateInternal summaryStepState)
        {
            // Single requires exactly one auto-compile describer in the current step frame whose
            // selector formula is set and whose ValueType is not None. Finding none or several
            // throws InvalidOperationException and ends the call.
            var userListVariable = navigator.CurrentStepFrame.VariableDescribers
                .OfType<IAutoCompileVariableDescriber>()
                .Single(v => v.AutoCompileUserListSelectorFormula != null && v.AutoCompileUserListSelectorFormula.ValueType != ValvaRex.Enums.Model.ModelVariable.ImplementationTypes.None);
            // Both the selector formula and the filter formula below read this same container. It
            // is built from the active transaction model and from the steps preceding the current
            // step, together with their describers.
            DataContainer data = new DataContainerBuilder(this._User, this._Center, this._ModelSession.GetActiveTransactionModel())
                .CreateForAutoCompilingUserListCalculationFormula(
                    navigator.GetPreviousSteps(navigator.CurrentStepFrame.IdStep),
                    navigator.GetPreviousStepsVariableDescribers(navigator.CurrentStepFrame.IdStep)
            );
            string userListCode = null;
            // Any failure while evaluating the selector formula is rethrown as
            // WorkflowVariableFormulaMalformedException. The new exception carries the formula and
            // the variable's id and name, with the original exception kept as the inner one.
            try
            {
                userListCode = _Formula
                .ExecuteAutoCompilingEventExpression(userListVariable.AutoCompileUserListSelectorFormula, data)
                .Value;
            }
            catch (Exception ex)
            {
                throw new WorkflowVariableFormulaMalformedException(userListVariable.AutoCompileUserListSelectorFormula, userListVariable.IdVariable, userListVariable.Name, ex);
            }

            // When the selector yields null, the summary state is returned unchanged and no rows
            // are added.
            if (userListCode == null)
            {
                return summaryStepState;
            }

            // These are the steps before the summary step. They are passed to
            // GetLastUserListValuesContainer to resolve the last container for each values code.
            var describers = navigator.GetPreviousSteps(summaryStepState.Id);

            IEnumerable<string> usersListItemsCodes;
            // This flag marks when the filter formula is running, so the exception filter below
            // wraps only formula errors. Errors from the query or the repository propagate
            // unchanged.
            bool runningFilterFormula = false;
            try
            {
                // The query collects every values code of this list found in any step's containers
                // and deduplicates it. It then takes the last container for each code and flattens
                // it into UserListValuesProperties with an empty Guid. For example, code X seen in
                // steps 1 and 3 is kept once, using its last container. Missing numbers, integers
                // and dates become their type's MinValue. A row counts as enabled only if its
                // change action is not Delete and IsEnabled is true. Because LINQ defers
                // execution, none of this runs until the sequence is enumerated.
                IEnumerable<IUserListValuesProperties> lastUserListValuesInWorkflow = _ModelSession
                    .GetActiveTransactionModel().GetAllStepsUserListValuesContainers()
                    .SelectMany(x => x.Value.GetUserListValuesContainers())
                    .Where(c => c.UserListCode == userListCode)
                    .Select(c => c.UserListValuesCode)
                    .Distinct()
                    .Select(u => _ModelSession.GetActiveTransactionModel().GetLastUserListValuesContainer(userListCode, u, describers))
                    .Select(u => new UserListValuesProperties(
                        Guid.Empty,
                        u.UserListCode,
                        u.UserListValuesCode,
                        u.Text1.Value,
                        u.Text2.Value,
                        u.Text3.Value,
                        u.Numeric1.Value ?? double.MinValue,
                        u.Numeric2.Value ?? double.MinValue,
                        u.Numeric3.Value ?? double.MinValue,
                        u.Integer1.Value ?? int.MinValue,
                        u.Integer2.Value ?? int.MinValue,
                        u.Integer3.Value ?? int.MinValue,
                        u.Bit1.Value,
                        u.Bit2.Value,
                        u.Bit3.Value,
                        u.Date1.Value ?? DateTime.MinValue,
                        u.Date2.Value ?? DateTime.MinValue,
                        u.Date3.Value ?? DateTime.MinValue,
                        u.ChangeAction != Enums.Business.UsersLists.InstanceUsersListChangeAction.Delete && u.IsEnabled.Value
                    ));

                // With a filter formula, its FilterClause, OrderClause and LimitClause are passed
                // to the repository along with the list code and in-workflow values. Without one,
                // the other overload receives only the center, user, list code and values.
                if (userListVariable.AutoCompileUserListFilterFormula != null)
                {
                    runningFilterFormula = true;
                    OnAutoCompilingFilterEventResult result = _Formula
                        .ExecuteAutoCompilingFilterEventExpression(userListVariable.AutoCompileUserListFilterFormula, data);
                    // The flag is cleared before the repository call, so a repository failure is
                    // not reported as a malformed filter formula.
                    runningFilterFormula = false;

                    // Task.Run moves the synchronous repository query off the calling thread. The
                    // deferred in-workflow values query is enumerated wherever the repository
                    // reads it.
                    usersListItemsCodes = await Task
                        .Run(() => _UserListValuesRepository
                            .GetUserListItemsCodes(
                                _Center.IdCenter,
                                _User.IdUser,
                                userListCode,
                                result.FilterClause,
                                result.OrderClause,
                                result.LimitClause,
                                lastUserListValuesInWorkflow
                            )
                        );
                }
                else
                {
                    // This overload runs the same query as the filtered branch, but without
                    // filter, order or limit clauses.
                    usersListItemsCodes = await Task
                        .Run(() => _UserListValuesRepository
                            .GetUserListItemsCodes(
                                _Center.IdCenter,
                                _User.IdUser,
                                userListCode,
                                lastUserListValuesInWorkflow
                               )
                            );
                }
            }
            catch (Exception ex) when (runningFilterFormula)
            {
                // The exception is wrapped with the filter formula rather than the selector
                // formula, so the reported formula matches the one that failed.
                throw new WorkflowVariableFormulaMalformedException(userListVariable.AutoCompileUserListFilterFormula, userListVariable.IdVariable, userListVariable.Name, ex);
            }

            // This list holds item codes whose row could not be opened or completed; any entry
            // turns the result into an error state.
            var codesNotGenerated = new List<string>();
            // Codes are handled one at a time in the order the repository returns them. Because
            // summaryStepState is replaced after each row, every AddAutoCompile runs on the state
            // left by the previous row.
            foreach (string userListItemCode in usersListItemsCodes)
            {
                IRepeatedStepState repeatedState;
                try
                {
                    // AddAutoCompile opens a new repeated row for the item code and the list
                    // variable. If it throws, the code is recorded and the loop moves on without
                    // changing the summary state.
                    var newState = await summaryStepState.AddAutoCompile(new AutoCompileUserListValue(userListItemCode, userListVariable));
                    repeatedState = newState as IRepeatedStepState;
                }
                catch (Exception)
                {
                    codesNotGenerated.Add(userListItemCode);
                    continue;
                }

                try
                {
                    // Next completes the row and returns the resulting state, which becomes the
                    // summary state for the following code.
                    var dataNewRow = await repeatedState.Next();
                    summaryStepState = dataNewRow as ISummaryStepStateInternal;
                }
                catch (Exception)
                {
                    // If completing the row fails, Previous backs out of it and its returned state
                    // becomes the summary state. The code is still recorded as not generated.
                    var dataNewRow = await repeatedState.Previous();
                    summaryStepState = dataNewRow as ISummaryStepStateInternal;
                    codesNotGenerated.Add(userListItemCode);
                }
            }

            // With no failed codes, the last summary state is returned. Otherwise an
            // ErrorSummaryStepState is built on the same step, navigator, view models and
            // dependencies, carrying a WorkflowAutoCompilingRowsNotGeneratedException with the
            // list code and the failed codes. For example, codes A, B and C where B fails in Next
            // give an error state listing only B, after A and C have been added.
            return codesNotGenerated.Count <= 0
                ? summaryStepState
                : new ErrorSummaryStepState(
                    this._Configuration,
                    summaryStepState.GetStep(),
                    navigator,
                    this._User,
                    this._Center,
                    this._ModelSession,
                    this._DeserializerFactory,
                    this._Formula,
                    this._UserListValuesRepository,
                    this._UserListFieldsRepository,
                    this._CustomerRevisionRepository,
                    this._ProductRevisionRepository,
                    this._CategoryRepository,
                    this._ListRepository,
                    this._UserListSearcherItemRepository,
                    this._AgendaItems,
                    summaryStepState.RepeaterViewModel,
                    summaryStepState.SummaryViewModel,
                    this._FileManager,
                    this._GpsManager,
                    this._MediaManager,
                    this._ImageCompressor,
                    this._InstanceVariableRepository,
                    this._ClientTimeZoneInfo,
                    this._EngineTimeZoneInfo,
                    new WorkflowAutoCompilingRowsNotGeneratedException(userListCode, codesNotGenerated)
                );
        }
        #endregion
    }
}
