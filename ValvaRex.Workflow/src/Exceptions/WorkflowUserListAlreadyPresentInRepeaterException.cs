using Conditions;

namespace ValvaRex.Workflow.Exceptions
{
	/// <summary>
	/// Eccezione lanciata nel caso in cui la userlist referenziata in uno step risulti già usata su un repeater precedente
	/// </summary>
	public class WorkflowUserListAlreadyPresentInRepeaterException : WorkflowException
	{
		/// <summary>
		/// The first placeholder is the user list code and the second is the value code, in the
		/// order the constructor passes them.
		/// </summary>
		private const string _Message = "The user list {0}.{1} is already present in a repetition";

		private readonly string _UserListCode;
		private readonly string _UserListValueCode;

		/// <summary>
		/// The message is formatted in the base call, before the null checks run, so a null code is
		/// formatted as empty text before the check throws.
		/// </summary>
		internal WorkflowUserListAlreadyPresentInRepeaterException(string userListCode, string userListValueCode)
			: base(string.Format(_Message, userListCode, userListValueCode))
		{
			userListCode.Requires(nameof(userListCode)).IsNotNull();
			userListValueCode.Requires(nameof(userListValueCode)).IsNotNull();

			_UserListCode = userListCode;
			_UserListValueCode = userListValueCode;
		}
	}
}
