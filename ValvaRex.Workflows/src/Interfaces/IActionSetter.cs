/*
 * Source of actions, published through the ActionSet event with the IAction as its argument.
 */
using System;

namespace ValvaRex.Workflows.Interfaces
{
	public interface IActionSetter
	{
		event EventHandler<IAction> ActionSet;
	}
}
