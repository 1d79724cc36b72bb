using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
    /// <summary>
    /// Metadata of one column of a user list row: its name, the rules for it and an optional
    /// binding to a variable.
    /// </summary>
    internal interface IUserListColumnValue
    {
        string UserDefinedName { get; }

        bool Mandatory { get; }

        bool Exists { get; }

        UsersListsAssignmentsRules? AssignmentRule { get; }

        /// <summary>
        /// Questi campi sono null se non bindati a variabili specifiche.
        ///
        /// Se bindati a variabili specifiche, il Variable Namespace corrisponde al codice dello step e VariableName
        /// corrisponde al valore della colonna letta.
        /// </summary>
        string VariableNamespace { get; }

        string VariableName { get; }

        /// <summary>
        /// Null when the column is not bound, in the same way as VariableNamespace and
        /// VariableName.
        /// </summary>
        KeyTypes? VariableKey { get; }
    }

    /// <summary>
    /// A column that carries a typed value. Clone keeps the typed interface, so no cast is needed.
    /// </summary>
    internal interface IUserListColumnValue<TValue> : IUserListColumnValue
    {
        TValue Value { get; }

        IUserListColumnValue<TValue> Clone();
    }
}
