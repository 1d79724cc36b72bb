/*
 * Contract for an object that exposes system, center and user variable groups, plus settable lists
 * of variables and user-list variables.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.Formula.Model
{
	public interface IDataContainer
	{
		SystemVariables SystemVariables { get; set; }
		CenterVariables CenterVariables { get; set; }
		UserVariables UserVariables { get; set; }
		List<DataContainerVariable> Variables { get; set; }
		List<DataContainerUserListVariables> UserListVariables { get; set; }
	}
}
