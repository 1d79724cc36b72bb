/*
 * Base for agenda items. It holds the describer, position index and fixed-value flag that every
 * subclass passes up, and exposes them read-only. Subclasses add their own typed value and
 * implement Clone.
 */
#region Usings

using System;
using Conditions;
using ValvaRex.Workflow.Describers;

#endregion

namespace ValvaRex.Workflow.DocumentModel
{
    internal abstract class AgendaItem : IAgendaItem
    {
        #region Private Fields

        private readonly IVariableDescriber _VariableDescriber;
        private readonly Int32 _Index;
        private readonly Boolean _IsFixedValue;

        #endregion



        #region Constructors

        public AgendaItem(IVariableDescriber variableDescriber, Int32 index, Boolean isFixedValue)
        {
            // Null describers are rejected here, before any subclass constructor body runs, so
            // subclasses can read describer properties without their own null check.
            Condition.Requires(variableDescriber, "variableDescriber")
                .IsNotNull();

            _VariableDescriber = variableDescriber;
            _Index = index;
            _IsFixedValue = isFixedValue;
        }

		#endregion

        #region IAgendaItem

        public Int32 Index { get { return _Index; } }

        public Boolean IsFixedValue { get { return _IsFixedValue; } }

        public IVariableDescriber VariableDescriber { get { return _VariableDescriber; } }

        #endregion



        #region Object

        public abstract IAgendaItem Clone();

        #endregion
    }
}
