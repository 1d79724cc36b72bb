using Conditions;

namespace ValvaRex.Workflow.Exceptions
{
	/// <summary>
	/// Eccezione lanciata nel caso in cui la userlist referenziata in uno step non sia stata trovata
	/// </summary>
	public class WorkflowUserListNotFoundException : WorkflowException
	{
		/// <summary>
		/// The message names only the list code; UserListCode exposes that same code to callers.
		/// </summary>
		private const string _Message = "Cannot find user list {0}";

		private readonly string _UserListCode;
		public string UserListCode => _UserListCode;

		/// <summary>
		/// The message is built before the null check, so a null code fails only after formatting.
		/// </summary>
		internal WorkflowUserListNotFoundException(string userListCode)
			: base(string.Format(_Message, userListCode))
		{
			userListCode.Requires(nameof(userListCode)).IsNotNull();

			_UserListCode = userListCode;
		}
	}
}
