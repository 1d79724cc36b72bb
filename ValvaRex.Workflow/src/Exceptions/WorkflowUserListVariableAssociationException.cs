/*
 * Reports that a user list item cannot hold a given variable in one of its fields. Both
 * constructors build the same five-part message, reject null strings, and store the list code,
 * item code, variable name, variable key and field name for the read-only properties. The second
 * constructor also chains an inner exception. The variable key needs no null check because it is
 * an enum value.
 */
using Conditions;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Utils;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.Exceptions
{
	/// <summary>
	/// Eccezione lanciata nel caso in cui la userlist non possa memorizzare una variabile in un suo campo
	/// </summary>
	public class WorkflowUserListVariableAssociationException : WorkflowException
	{
		/// <summary>
		/// The placeholders are, in order: list code, item code, variable name, variable key and
		/// field name. For example, arguments L, I, V, a key and F give "The user list L.I cannot
		/// store the variable V.&lt;key value&gt; in the field F".
		/// </summary>
		private const string _Message = "The user list {0}.{1} cannot store the variable {2}.{3} in the field {4}";

		private string _UserListCode;
		public string UserListCode => _UserListCode;

		private string _UserListValueCode;
		public string UserListValueCode => _UserListValueCode;

		private string _VariableName;
		public string VariableName => _VariableName;

		private ModelVariable.KeyTypes _VariableKey;
		public ModelVariable.KeyTypes VariableKey => _VariableKey;

		private string _FieldName;
		public string FieldName => _FieldName;

		/// <summary>
		/// The item code is stored and exposed as UserListValueCode. The variable key is rendered
		/// through GetValvaRexValue, not through the enum name.
		/// </summary>
		internal WorkflowUserListVariableAssociationException(string userListCode, string userListItemCode, string variableName, ModelVariable.KeyTypes variableKey, string userListFieldUserDefinedName)
			: base(string.Format(_Message, userListCode, userListItemCode, variableName, variableKey.GetValvaRexValue(), userListFieldUserDefinedName))
		{
			userListCode.Requires(nameof(userListCode)).IsNotNull();
			userListItemCode.Requires(nameof(userListItemCode)).IsNotNull();
			variableName.Requires(nameof(variableName)).IsNotNull();
			userListFieldUserDefinedName.Requires(nameof(userListFieldUserDefinedName)).IsNotNull();

			_UserListCode = userListCode;
			_UserListValueCode = userListItemCode;
			_VariableName = variableName;
			_VariableKey = variableKey;
			_FieldName = userListFieldUserDefinedName;
		}

		/// <summary>
		/// Runs the same checks and assignments as the constructor above and passes the inner
		/// exception on to the base constructor.
		/// </summary>
		internal WorkflowUserListVariableAssociationException(string userListCode, string userListItemCode, string variableName, ModelVariable.KeyTypes variableKey, string userListFieldUserDefinedName, System.Exception innerException)
			: base(string.Format(_Message, userListCode, userListItemCode, variableName, variableKey.GetValvaRexValue(), userListFieldUserDefinedName),innerException)
		{
			userListCode.Requires(nameof(userListCode)).IsNotNull();
			userListItemCode.Requires(nameof(userListItemCode)).IsNotNull();
			variableName.Requires(nameof(variableName)).IsNotNull();
			userListFieldUserDefinedName.Requires(nameof(userListFieldUserDefinedName)).IsNotNull();

			_UserListCode = userListCode;
			_UserListValueCode = userListItemCode;
			_VariableName = variableName;
			_VariableKey = variableKey;
			_FieldName = userListFieldUserDefinedName;
		}
	}
}
