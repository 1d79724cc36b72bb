using ValvaRex.Workflow.DocumentModel;
using System.Threading.Tasks;

namespace ValvaRex.Workflow.State
{
    /// <summary>
    /// Works out the user list values to save.
    /// </summary>
    interface IUserListSaveManager
    {
        /// <summary>
        /// The result of this method is the value to be saved.
        /// If the parameter contains a value already computed, that value is returned.
        /// In all other cases, new computations are performed.
        /// </summary>
        Task<IUserListValuesContainer> GetUpdatedUserListValuesContainer(IUserListValuesContainer userListValueContainer);
    }
}
