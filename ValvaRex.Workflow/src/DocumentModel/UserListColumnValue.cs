/*
 * Carries one user-list column value with its metadata: user-defined name, mandatory flag,
 * assignment rule, and the namespace, name and key of the linked variable. The non-generic base
 * keeps that metadata in protected fields behind read-only properties, and the generic subclass
 * adds a settable typed Value. The constructors copy the metadata only when the column exists, so
 * a non-existing column keeps defaults: null strings and nullables, false flags and a default
 * Value. Clone and the copy-with-new-value constructor both go through the same Exists check.
 */
using ValvaRex.Enums.Business.UsersLists;
using ValvaRex.Enums.Model;
using ModelVariable = ValvaRex.Enums.Model.ModelVariable;

namespace ValvaRex.Workflow.DocumentModel
{
	internal abstract class UserListColumnValue : IUserListColumnValue
	{
		protected string                                _UserDefinedName;
		protected bool                                  _Mandatory;
		protected bool                                  _Exists;
		protected UsersListsAssignmentsRules?           _AssignmentRule;
		protected string                                _VariableNamespace;
		protected string                                _VariableName;
		protected ModelVariable.KeyTypes?               _VariableKey;

		public string                                  UserDefinedName                             { get { return _UserDefinedName                           ; } }
		public bool                                    Mandatory                                   { get { return _Mandatory                                 ; } }
		public bool                                    Exists                                      { get { return _Exists                                    ; } } 
		public UsersListsAssignmentsRules? AssignmentRule                              { get { return _AssignmentRule                            ; } }
		public string                                  VariableNamespace                           { get { return _VariableNamespace                         ; } }
		public string                                  VariableName                                { get { return _VariableName                              ; } }
		public ModelVariable.KeyTypes?                 VariableKey                                 { get { return _VariableKey                               ; } }
	}

	internal class UserListColumnValue<TValue> : UserListColumnValue, IUserListColumnValue<TValue>
	{
		public TValue Value { get; set; }

		public UserListColumnValue()
		{ }

		public UserListColumnValue
		(
			bool exists,
			string userDefinedName, 
			TValue value, 
			UsersListsAssignmentsRules? assignmentRule, 
			string variableNamespace, 
			string variableName, 
			ModelVariable.KeyTypes? variableKey,
			bool isMandatory
		)
		{
			// Exists is stored first because it alone decides whether any other argument is kept;
			// when exists is false, the value and all metadata are dropped.
			_Exists = exists;
			if (exists)
			{
				_UserDefinedName = userDefinedName;
				Value = value;
				_AssignmentRule = assignmentRule;
				_VariableNamespace = variableNamespace;
				_VariableName = variableName;
				_VariableKey = variableKey;
				_Mandatory = isMandatory;
			}
		}

		/// <summary>
		/// Copies another column's metadata but uses newValue in place of its value. newValue is
		/// also dropped when the source column does not exist.
		/// </summary>
		public UserListColumnValue(IUserListColumnValue<TValue> userListColumnValue, TValue newValue)
		{
			_Exists = userListColumnValue.Exists;
			if (_Exists)
			{
				_UserDefinedName			 = userListColumnValue.UserDefinedName;
				this.Value					 = newValue;
				_AssignmentRule				 = userListColumnValue.AssignmentRule;
				_VariableNamespace			 = userListColumnValue.VariableNamespace;
				_VariableName				 = userListColumnValue.VariableName;
				_VariableKey				 = userListColumnValue.VariableKey;
				_Mandatory					 = userListColumnValue.Mandatory;
			}
		}

		/// <summary>
		/// Builds a new instance from this one's properties, and a subclass may override it. Value
		/// is passed as is, so a reference-type value is shared by both instances, and a
		/// non-existing column clones to another empty one.
		/// </summary>
		public virtual IUserListColumnValue<TValue> Clone()
		{
			return new UserListColumnValue<TValue>
			(
				Exists, 
				UserDefinedName, 
				Value, 
				AssignmentRule, 
				VariableNamespace, 
				VariableName, 
				VariableKey,
				Mandatory 
			);
		}
	}
}
