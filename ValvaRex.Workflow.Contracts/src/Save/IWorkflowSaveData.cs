using System.Collections.Generic;
using ValvaRex.Workflow.Contracts.DTO;



namespace ValvaRex.Workflow.Contracts.Save
{
	/// <summary>
	/// Interface for passing data to retrieve by ValvaRex during saving instance.
	/// </summary>
	public interface IWorkflowSaveData
	{
		/// <summary>
		/// Indicates if instance must be saved with suspended state.
		/// </summary>
		bool Suspended { get; }

		/// <summary>
		/// Tells the save side whether image files must be handled along with the instance data.
		/// </summary>
		bool HasImages { get; }

		long IdUser { get; }

		long IdCenter { get; }

		IInstance Instance { get; }

		IInstanceRef InstanceReference { get; }

		/// <summary>
		/// Steps, variables and user list changes are read-only views of what this save should
		/// persist.
		/// </summary>
		IReadOnlyList<IInstanceStep> InstanceSteps { get; }
		
		IReadOnlyList<IInstanceVariable> InstanceVariables { get; }
		
		IReadOnlyList<IInstanceUserListChange> InstanceUsersListsChanges { get; }
	}
}
