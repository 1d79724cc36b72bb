/*
 * Declares lookup of a user by id and a check of whether a user in a center matches a category
 * filter group, evaluated with a data container.
 */
using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Workflow.Contracts.DTO;



namespace ValvaRex.Workflow.Contracts.Repositories
{
	public interface IUserRepository
	{
		IUser GetUser(long idUser);

		bool IsUserInCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, long idUser, long idCenter);
	}
}
