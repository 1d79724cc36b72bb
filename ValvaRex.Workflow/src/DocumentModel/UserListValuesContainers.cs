using System.Collections.Generic;
using Conditions;
using System.Linq;
using ValvaRex.Enums.Formula.Model;

namespace ValvaRex.Workflow.DocumentModel
{
	/// <summary>
	/// Responsable de cargar los datos de los valores de las listas del usuario y los contenedores que tiene para que puedan ser accedidos por el value resolver
	/// </summary>
	internal class UserListValuesContainers : IUserListValuesContainers
	{
		private readonly IEnumerable<IUserListValuesContainer> _UserListValuesContainers;

		public UserListValuesContainers
		(
			IEnumerable<IUserListValuesContainer> containers
		)
		{
			Condition.Requires(containers, "containers").IsNotNull();

			this._UserListValuesContainers = containers;
		}

		/// <summary>
		/// Each call re-runs the projection, so GetDataContainer is invoked again on every
		/// enumeration of the result.
		/// </summary>
		public IEnumerable<DataContainerUserListVariables> GetDataContainers()
		{
			return _UserListValuesContainers.Select(c => c.GetDataContainer());
		}
		
		public IUserListValuesContainer GetUserListValuesContainer(
			string userListCode, 
			string userListvalueCode
		)
		{
			// Matches on both codes with ordinal equality; returns null when none match, and the
			// first one when several share both codes.
			return _UserListValuesContainers.FirstOrDefault(c => 
				c.UserListCode == userListCode && 
				c.UserListValuesCode == userListvalueCode
			);
		}
		
		public IEnumerable<IUserListValuesContainer> GetUserListValuesContainers()
		{
			// Returns clones, so callers can change the results without touching the held
			// containers; the lookup above returns the held instance itself.
			return _UserListValuesContainers.Select(u => u.Clone());
		}	
	}
}
