using ValvaRex.Enums.Formula.Model;
using ValvaRex.Enums.Model.ModelVariable.CategoryFilter;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    /// <summary>
    /// Adapter giving the workflow engine access to users and to user category membership.
    /// </summary>
    public class UserRepository : IUserRepository
    {
        /// <summary>
        /// Metodo che ritorna uno user dati giusto l'idUser .
        /// </summary>
        /// <param name="idUser">L'idUser dello User che bisogna ricavare</param>
        public IUser GetUser(long idUser)
        {
            var user = TaltaTor.Core.Business.User.TryGetUser(idUser);
            if (user == null)
            {
                return null;
            }
            return new DTO.User(user.IdUs, user.TxFirstName, user.TxLastName, user.TxPhone, user.TxMobile, user.TxEmail);
        }

        /// <summary>
        /// The category filter group is turned into SQL for the given center and user, then the
        /// user is tested against that filter.
        /// </summary>
        public bool IsUserInCategory(CategoryFilterGroup categoryFilter, DataContainer dataContainer, long idUser, long idCenter)
        {
            // FilterTypes.User selects the filter flavour used to build the SQL for user
            // checks.
            TaltaTor.Core.Utils.FilterBuilder filter = new TaltaTor.Core.Utils.FilterBuilder(TaltaTor.Core.Utils.FilterTypes.User, idUser, idCenter);
            string filterString = filter.CreateSqlFilter(dataContainer, categoryFilter);
            return TaltaTor.Core.Business.User.IsThisUserInFilterCategory(filterString, idUser);
        }
    }
}
