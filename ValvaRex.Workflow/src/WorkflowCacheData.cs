/*
 * Caches the model, step and variable describers for one model revision. The constructor checks
 * that every step and variable belongs to the model's revision, then copies the sequences into
 * private lists. Internal read-only properties expose them as plain enumerables, and
 * ModelRevisionId reads straight from the model describer.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Conditions;
using ValvaRex.Workflow.Describers;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace ValvaRex.Workflow
{
    [SuppressMessage("ReSharper", "CognitiveComplexity")]
    public class WorkflowCacheData
	{
		public long						        ModelRevisionId			{ get { return _ModelDescriber.IdModelRevision; } }
        internal IModelDescriber                ModelDescriber  { get { return _ModelDescriber; } }
		internal IEnumerable<IStepBaseDescriber>     StepDescribers { get { return _StepDescribers; } }
		internal IEnumerable<IVariableDescriber>     VariableDescribers { get { return  _VariableDescribers; } }

		private readonly IModelDescriber						_ModelDescriber;
		private readonly List<IStepBaseDescriber>				_StepDescribers;
		private readonly List<IVariableDescriber>				_VariableDescribers;

		internal WorkflowCacheData ([NotNull] IModelDescriber modelDescriber, [NotNull] IEnumerable<IStepBaseDescriber> stepDescribers, [NotNull] IEnumerable<IVariableDescriber> variableDescribers)
		{
			Condition.Requires (modelDescriber, nameof (modelDescriber)).IsNotNull ();
			Condition.Requires (stepDescribers, nameof (stepDescribers)).IsNotNull ();
			Condition.Requires (variableDescribers, nameof (variableDescribers)).IsNotNull ();

			// A failed Evaluate throws ArgumentException. For example, model revision 7 with a
			// step of revision 8 is rejected. Empty step or variable sequences pass, because All
			// is true when there are no elements.
			Condition.WithExceptionOnFailure<ArgumentException> ().Requires (modelDescriber, nameof (modelDescriber))
				.Evaluate (stepDescribers.All (s => s.IdModelRevision == modelDescriber.IdModelRevision))
				.Evaluate (variableDescribers.All (v => v.IdModelRevision == modelDescriber.IdModelRevision));

			_ModelDescriber			= modelDescriber;
			// ToList makes a snapshot, so lazy or later-changed input sequences cannot alter the
			// cached data.
			_StepDescribers			= stepDescribers.ToList ();
			_VariableDescribers		= variableDescribers.ToList ();
		}
    }
}
