/*
 * Keeps a committed workflow model plus a stack of cloned copies that act as nested transactions,
 * so edits are made on a copy and reach the committed model only when the outermost transaction
 * commits. BeginTransaction pushes a clone of the top copy, or of the base model when none is
 * open. AddOrUpdate and Remove change only the top copy. CommitTransaction folds the top into the
 * level below or replaces the base, and RollbackTransaction drops it. Repeated steps are changed
 * by editing a cloned collection and rebuilding their summary step through SummaryStepBuilder, and
 * the counting methods tally filled photo, signature, GPS and user-list-searcher items in the
 * active copy.
 */
using Conditions;
using System;
using System.Collections.Generic;
using System.Linq;

using ValvaRex.Workflow.Contracts.Deserializer;
using ValvaRex.Workflow.Describers;
using ValvaRex.Workflow.DocumentModel;

namespace ValvaRex.Workflow.Session
{
    /// <summary>
    /// Workflow's model session
    /// </summary>
    internal class ModelSession
        : IModelSession
    {
        #region Public Static Properties

        /// <summary>
        /// Gets MaxNumOfPhoto
        /// </summary>
        public static int MaxNumOfPhoto
        {
            get
            {
                // Each read returns this literal; nothing in the session stores or changes it, and
                // the same holds for the three limits below.
                return 40;
            }
        }

        /// <summary>
        /// Gets MaxNumOfSign
        /// </summary>
        public static int MaxNumOfSign
        {
            get
            {
                return 50;
            }
        }

        /// <summary>
        /// Gets MaxNumOfGPS
        /// </summary>
        public static int MaxNumOfGPS
        {
            get
            {
                return 50;
            }
        }

        /// <summary>
        /// Gets MaxNumOfUserListSearchers
        /// </summary>
        public static int MaxNumOfUserListSearchers
        {
            get
            {
                return 50;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets TransactionOpen
        /// </summary>
        public bool TransactionOpen
        {
            get
            {
                // True while at least one copy is on the stack; almost every method below guards
                // on this before touching the stack.
                return _TransactionStack.Any();
            }
        }

        /// <summary>
        /// Gets TransactionsCount
        /// </summary>
        public int TransactionsCount
        {
            // Nesting depth: 0 with nothing open, 2 after two BeginTransaction calls with no
            // commit or rollback between them.
            get { return _TransactionStack.Count; }
        }

        /// <inheritdoc />
        public IModelDescriber ModelDescriber
        {
            get
            {
                // Read from the committed base model, not from the active copy, so it reflects the
                // model as of the last outermost commit.
                return _BaseModel.ModelDescriber;
            }
        }

        /// <inheritdoc />
        public Guid UiInstance
        {
            get
            {
                return _BaseModel.UiInstance;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Not readonly because the outermost CommitTransaction replaces it with the committed
        /// transaction model.
        /// </summary>
        private IModel _BaseModel;
        /// <summary>
        /// The top entry is the active transaction; each entry is a clone of the entry below it, or
        /// of the base model for the bottom entry, taken at BeginTransaction.
        /// </summary>
        private Stack<IModel> _TransactionStack;
        /// <summary>
        /// Handed to every SummaryStepBuilder created when a repeated step is added or removed.
        /// </summary>
        private readonly IDeserializerFactory _DeserializerFactory;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelSession" /> class.
        /// </summary>
        /// <param name="model">The <see cref="IModel"/> to use as base model.</param>
        /// <param name="deserializerFactory">The <see cref="IDeserializerFactory"/> used to initialize the step formulae and validations.</param>
        public ModelSession(IModel model, IDeserializerFactory deserializerFactory)
        {
            // Both arguments are checked before any field is assigned, so a failed check throws
            // before any state is stored.
            Condition.Requires(model, nameof(model)).IsNotNull();
            Condition.Requires(deserializerFactory, nameof(deserializerFactory)).IsNotNull();

            _BaseModel = model;
            _DeserializerFactory = deserializerFactory;
            // The session starts with no transaction open, so every write throws
            // InvalidOperationException until BeginTransaction is called.
            _TransactionStack = new Stack<IModel>();
        }

        #endregion
        #region Methods

        /// <inheritdoc />
        public bool BaseModelContainsStep(IStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();

            // Looks only at the committed base model and needs no open transaction; uncommitted
            // additions in the stack are not seen.
            return _BaseModel.Steps.ContainsIndex(stepDescriber.IdStep);
        }

        /// <inheritdoc />
        public bool BaseModelContainsStep(IRepeaterStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();

            return _BaseModel.Steps.ContainsIndex(stepDescriber.IdStep);
        }

        /// <inheritdoc />
        public bool BaseModelContainsStep(IRepeaterStepDescriber stepDescriber, int index)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();

            // The && short-circuit skips the index lookup when the id is absent; otherwise the
            // stored step is read as a summary step and its repeated steps are checked for the
            // index.
            return _BaseModel.Steps.ContainsIndex(stepDescriber.IdStep) && (_BaseModel.Steps[stepDescriber.IdStep] as ISummaryStep).Steps.ContainsIndex(index);
        }

        /// <inheritdoc />
        public void AddOrUpdate(IStep step)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();

            // Writes go only to the top copy; with nothing open an InvalidOperationException is
            // thrown and the base model is untouched.
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);
            _TransactionStack.Peek().Steps.AddOrUpdate(step);
        }

        /// <inheritdoc />
        public void AddOrUpdate(ISummaryStep step)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();

            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);
            _TransactionStack.Peek().Steps.AddOrUpdate(step);
        }

        /// <inheritdoc />
        public void AddOrUpdate(IRepeatedStep step, IEnumerable<IVariableDescriber> variableDescribers)
        {
            Condition.Requires(step, nameof(step)).IsNotNull();
            // The describers must be non-null and non-empty, all share one IdStep, and that IdStep
            // must equal step.Id; for example ids 7 and 7 with step.Id 7 pass, while 7 and 8 fail
            // the distinct-count check with ArgumentException.
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull().IsNotEmpty();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(variableDescribers.Select(s => s.IdStep).Distinct().Count() == 1);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(step.Id == variableDescribers.First().IdStep);
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            var baseModel = _TransactionStack.Peek();
            var repeatedStep = step;
            // The summary step already held in the active copy under the same id supplies the
            // existing formula describers, the repeated steps and the agenda steps for the
            // rebuild.
            var summaryStep = baseModel.Steps[step.Id] as ISummaryStep;
            // The builder gets the union of the summary step's existing repeater-formula
            // describers and the passed ones, so a describer present in both is included once
            // under default equality.
            ISummaryStepBuilder ssbuilder = new SummaryStepBuilder(repeatedStep.StepDescriber, summaryStep.RepeaterFormulaItems.GetVariableDescribers().Union(variableDescribers), _DeserializerFactory);
            // The repeated steps are cloned before the edit so the summary step still stored in
            // the copy is not changed in place; the change lands only when the rebuilt summary
            // step replaces it.
            var repeatedSteps = summaryStep.Steps.Clone() as IRepeatedSteps;
            repeatedSteps.AddOrUpdate(repeatedStep);
            // Result blocks until the asynchronous build finishes; an exception thrown by the
            // build surfaces wrapped in an AggregateException.
            var newsummaryStep = ssbuilder.CreateAsync(repeatedSteps, summaryStep.AgendaSteps).Result;
            // Replaces the old summary step in the active copy with the rebuilt one carrying the
            // updated repeated steps.
            baseModel.Steps.AddOrUpdate(newsummaryStep);
        }

        /// <inheritdoc />
        public void RollbackTransaction()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);
            // Popping discards the top copy; the level below, or the base model, is unaffected
            // because the copy was a clone.
            _TransactionStack.Pop();
        }

        /// <inheritdoc />
        public void CommitTransaction()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // The popped copy was cloned from the level below and then edited, so it already holds
            // everything that level had plus the new changes.
            var transaction = _TransactionStack.Pop();
            if (TransactionOpen)
            {
                // This is a nested transaction, have to commit modifications to upper transaction too
                _TransactionStack.Pop();
                _TransactionStack.Push(transaction);
            }
            else
            {
                // Outermost commit replaces the base model wholesale with the transaction's model
                // rather than merging into it.
                _BaseModel = transaction;
            }
        }

        /// <inheritdoc />
        public IModel GetActiveTransactionModel()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Returns a clone, so changes to the returned model never reach the transaction; use
            // AddOrUpdate or Remove to change it.
            return _TransactionStack.Peek().Clone();
        }

        /// <inheritdoc />
        public IModel GetBaseModel()
        {
            // The guard is inverted here: it throws InvalidOperationException while any
            // transaction is open, so the base can only be read between transactions.
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(!TransactionOpen);

            return _BaseModel.Clone();
        }

        /// <inheritdoc />
        public void Remove(IStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            var transaction = _TransactionStack.Peek();
            // Removing a step that is not in the active copy is a silent no-op.
            if (transaction.Steps.ContainsIndex(stepDescriber.IdStep))
            {
                transaction.Steps.Remove(transaction.Steps[stepDescriber.IdStep]);
            }
        }

        /// <inheritdoc />
        public void Remove(IRepeaterStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            var transaction = _TransactionStack.Peek();
            // Same rule as the overload above: an absent step is ignored, and a present one is
            // removed from the active copy only.
            if (transaction.Steps.ContainsIndex(stepDescriber.IdStep))
            {
                transaction.Steps.Remove(transaction.Steps[stepDescriber.IdStep]);
            }
        }

        /// <inheritdoc />
        public void Remove(IRepeaterStepDescriber stepDescriber, int index, IEnumerable<IVariableDescriber> variableDescribers)
        {
            // Same argument rules as the repeated-step AddOrUpdate, except the shared IdStep must
            // match stepDescriber.IdStep.
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.Requires(variableDescribers, nameof(variableDescribers)).IsNotNull().IsNotEmpty();
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(variableDescribers.Select(s => s.IdStep).Distinct().Count() == 1);
            Condition.WithExceptionOnFailure<ArgumentException>().Requires(variableDescribers, nameof(variableDescribers)).Evaluate(stepDescriber.IdStep == variableDescribers.First().IdStep);
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            var baseModel = _TransactionStack.Peek();
            // A missing summary step leaves the active copy unchanged.
            if (!baseModel.Steps.ContainsIndex(stepDescriber.IdStep))
            {
                return;
            }

            var summaryStep = baseModel.Steps[stepDescriber.IdStep] as ISummaryStep;
            // A missing index likewise returns without rebuilding anything.
            if (!summaryStep.Steps.ContainsIndex(index))
            {
                return;
            }

            // The repeated step is taken from the stored collection and then removed from the
            // clone, so the removal depends on the clone's Remove matching that instance.
            var repeatedStep = summaryStep.Steps[index];
            ISummaryStepBuilder ssbuilder = new SummaryStepBuilder(stepDescriber, summaryStep.RepeaterFormulaItems.GetVariableDescribers().Union(variableDescribers), _DeserializerFactory);
            var repeatedSteps = summaryStep.Steps.Clone() as IRepeatedSteps;
            repeatedSteps.Remove(repeatedStep);
            var newsummaryStep = ssbuilder.CreateAsync(repeatedSteps, summaryStep.AgendaSteps).Result;
            // As in AddOrUpdate, the rebuilt summary step replaces the old one in the active copy.
            baseModel.Steps.AddOrUpdate(newsummaryStep);
        }

        /// <inheritdoc />
        public bool ActiveTransactionContainsStep(IStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Checks the active copy only; steps that exist only in the base model or in lower
            // levels are not seen unless they were cloned up.
            return _TransactionStack.Peek().Steps.ContainsIndex(stepDescriber.IdStep);
        }

        /// <inheritdoc />
        public bool ActiveTransactionContainsStep(IRepeaterStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            return _TransactionStack.Peek().Steps.ContainsIndex(stepDescriber.IdStep);
        }

        /// <inheritdoc />
        public bool ActiveTransactionContainsStep(IRepeaterStepDescriber stepDescriber, int index)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Both lookups read the same top copy; the index is checked only when the step id
            // exists.
            return _TransactionStack.Peek().Steps.ContainsIndex(stepDescriber.IdStep) && (_TransactionStack.Peek().Steps[stepDescriber.IdStep] as ISummaryStep).Steps.ContainsIndex(index);
        }

        /// <inheritdoc />
        public bool PreviousTransactionContainsStep(IStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);
            // A previous transaction exists only at depth 2 or more, so a single open level throws
            // InvalidOperationException.
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(_TransactionStack.Count > 1).IsTrue();

            // The active copy is popped just long enough to peek at the one below, then pushed
            // back, so the stack has the same depth and top on return.
            var active = _TransactionStack.Pop();

            var ret = _TransactionStack.Peek().Steps.ContainsIndex(stepDescriber.IdStep);

            _TransactionStack.Push(active);

            return ret;
        }

        /// <inheritdoc />
        public bool PreviousTransactionContainsStep(IRepeaterStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);
            // Same depth requirement and pop, peek, push sequence as the overload above.
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(_TransactionStack.Count > 1).IsTrue();

            var active = _TransactionStack.Pop();

            var ret = _TransactionStack.Peek().Steps.ContainsIndex(stepDescriber.IdStep);

            _TransactionStack.Push(active);

            return ret;
        }

        /// <inheritdoc />
        public bool PreviousTransactionContainsStep(IRepeaterStepDescriber stepDescriber, int index)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);
            // Same depth rule as the other overloads, written as a greater-than check on the
            // count.
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(_TransactionStack.Count, "Count").IsGreaterThan(1);

            var active = _TransactionStack.Pop();

            var ret = false;
            // The index is examined only when the step exists in the previous level; otherwise the
            // result stays false.
            if (_TransactionStack.Peek().Steps.ContainsIndex(stepDescriber.IdStep))
            {
                ret = (_TransactionStack.Peek().Steps[stepDescriber.IdStep] as ISummaryStep).Steps.ContainsIndex(index);
            }

            _TransactionStack.Push(active);

            return ret;
        }

        /// <inheritdoc />
        public IStep GetActiveTransactionStep(IStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Returns a clone, so edits to the returned step do not affect the transaction until
            // passed back through AddOrUpdate.
            return _TransactionStack.Peek().Steps[stepDescriber.IdStep].Clone() as IStep;
        }

        /// <inheritdoc />
        public ISummaryStep GetActiveTransactionStep(IRepeaterStepDescriber stepDescriber)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Also a clone; the summary step is read through the same id lookup as the overload
            // above.
            return _TransactionStack.Peek().Steps[stepDescriber.IdStep].Clone() as ISummaryStep;
        }

        /// <inheritdoc />
        public IRepeatedStep GetActiveTransactionStep(IRepeaterStepDescriber stepDescriber, int index)
        {
            Condition.Requires(stepDescriber, nameof(stepDescriber)).IsNotNull();
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // The repeated step at index inside the stored summary step is cloned, so the caller
            // gets a detached copy.
            return (_TransactionStack.Peek().Steps[stepDescriber.IdStep] as ISummaryStep).Steps[index].Clone() as IRepeatedStep;
        }

        /// <inheritdoc />
        public void BeginTransaction()
        {
            // Nesting clones the current top, so the new level starts with every uncommitted
            // change of the levels below it.
            if (TransactionOpen)
            {
                _TransactionStack.Push(_TransactionStack.Peek().Clone());
            }
            else
            {
                // The first level starts from a clone of the committed base, which lets a rollback
                // leave the base untouched.
                _TransactionStack.Push(_BaseModel.Clone());
            }
        }

        /// <inheritdoc />
        public int GetActiveTransactionNumberOfPhotos()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Counts items across all steps of the active copy; a non-photo item yields null
            // through the null-conditional and counts as empty, so only photos with a non-empty
            // hash are counted.
            return _TransactionStack
                .Peek()
                .Steps
                .GetItems()
                .GetEnumerableItems()
                .Count(i => !string.IsNullOrEmpty((i as IPhotoItem)?.Value.Hash));
        }

        /// <inheritdoc />
        public int GetActiveTransactionNumberOfSignatures()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // Only signature items whose value hash is non-empty are counted; other item kinds are
            // skipped by the type test before the cast.
            return _TransactionStack
                .Peek()
                .Steps
                .GetItems()
                .GetEnumerableItems()
                .Count(i => i is ISignatureItem && !string.IsNullOrEmpty(((ISignatureItem)i).Value.Hash));
        }

        /// <inheritdoc />
        public int GetActiveTransactionNumberOfGPS()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            // A GPS item counts only when both longitude and latitude have values; one coordinate
            // alone does not count.
            return _TransactionStack
                .Peek()
                .Steps
                .GetItems()
                .GetEnumerableItems()
                .Count(i => i is IGpsItem && ((IGpsItem)i).Value.Longitude.HasValue && ((IGpsItem)i).Value.Latitude.HasValue);
        }

        /// <inheritdoc />
        public int GetActiveTransactionNumberOfUserListSearchers()
        {
            Condition.WithExceptionOnFailure<InvalidOperationException>().Requires(TransactionOpen, nameof(TransactionOpen)).Evaluate(TransactionOpen);

            return _TransactionStack
                .Peek()
                .Steps
                .GetItems()
                .GetEnumerableItems()
                .Count(i =>
                    {
                        // A user-list searcher item counts unless every listed field is null or
                        // empty; a single set field, such as Integer2 equal to 0, makes it count
                        // because HasValue is true.
                        if (i is IUserListSearcherItem)
                        {
                            if (string.IsNullOrEmpty((i as IUserListSearcherItem)?.Value.UserListItemCode)
                                && string.IsNullOrEmpty((i as IUserListSearcherItem)?.Value.Text1)
                                && string.IsNullOrEmpty((i as IUserListSearcherItem)?.Value.Text2)
                                && string.IsNullOrEmpty((i as IUserListSearcherItem)?.Value.Text3)
                                && !((IUserListSearcherItem)i).Value.Numeric1.HasValue
                                && !((IUserListSearcherItem)i).Value.Numeric2.HasValue
                                && !((IUserListSearcherItem)i).Value.Numeric3.HasValue
                                && !((IUserListSearcherItem)i).Value.Integer1.HasValue
                                && !((IUserListSearcherItem)i).Value.Integer2.HasValue
                                && !((IUserListSearcherItem)i).Value.Integer3.HasValue
                                && !((IUserListSearcherItem)i).Value.Bit1.HasValue
                                && !((IUserListSearcherItem)i).Value.Bit2.HasValue
                                && !((IUserListSearcherItem)i).Value.Bit3.HasValue
                                && !((IUserListSearcherItem)i).Value.Date1.HasValue
                                && !((IUserListSearcherItem)i).Value.Date2.HasValue
                                && !((IUserListSearcherItem)i).Value.Date3.HasValue)
                            {
                                return false;
                            }
                            return true;
                        }
                        // Items of any other kind never count.
                        return false;
                    });
        }

        #endregion
    }
}
