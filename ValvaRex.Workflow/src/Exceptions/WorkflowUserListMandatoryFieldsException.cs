/*
 * Reports a user list whose mandatory fields must be filled by other workflow objects. The message
 * names the list and item and adds one line per field, and the field-to-variable map is copied and
 * exposed read-only.
 */
using Conditions;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ValvaRex.Workflow.Exceptions
{
	/// <summary>
	/// Eccezione lanciata nel caso in cui la userlist abbia dei campi obbligatori valorizzati in input da altri oggetti Workflow
	/// </summary>
	public class WorkflowUserListMandatoryFieldsException : WorkflowException
	{
		private const string _Message = "The user list {0}.{1} has mandatory fields.\r\n{2}";
		private const string _FillMessage = "Fill the field {0} with {1}";
		private const string _NoRule = "No rule defined on field {0}";

		private readonly string _UserListCode;
		private readonly string _UserListValueCode;
		private readonly Dictionary<string, string> _MandatoryFieldsVariables;
		public IReadOnlyDictionary<string, string> MandatoryFieldsVariables => _MandatoryFieldsVariables;

		/// <summary>
		/// Each map entry becomes one line: an empty or whitespace value gives the no-rule line,
		/// and any other value gives the fill line. For example, {Code: VAR1, Notes: ""} renders
		/// "Fill the field Code with VAR1" and "No rule defined on field Notes", joined by CRLF.
		/// </summary>
		internal WorkflowUserListMandatoryFieldsException(string userListCode, string userListValueCode, IDictionary<string, string> userListMandatoryFieldsWithVariables)
			: base(string.Format
				(
					_Message,
					userListCode,
					userListValueCode,
					string.Join("\r\n",
						userListMandatoryFieldsWithVariables
							.Select(kv => string.IsNullOrWhiteSpace( kv.Value ) ? string.Format(_NoRule, kv.Key) : string.Format(_FillMessage, kv.Key, kv.Value))
					)
				)
		)
		{
			userListCode.Requires(nameof(userListCode)).IsNotNull();
			userListValueCode.Requires(nameof(userListValueCode)).IsNotNull();
			userListMandatoryFieldsWithVariables.Requires(nameof(userListMandatoryFieldsWithVariables)).IsNotNull();

			_UserListCode = userListCode;
			_UserListValueCode = userListValueCode;
			// The map is copied, so later edits to the caller's dictionary do not change what
			// MandatoryFieldsVariables shows.
			_MandatoryFieldsVariables = new Dictionary<string, string>(userListMandatoryFieldsWithVariables);
		}
	}
}
