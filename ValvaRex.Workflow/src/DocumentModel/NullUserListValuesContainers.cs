/*
 * Answers every query with an empty sequence or null, so callers can use it where no list values
 * exist without checking.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    using System.Collections.Generic;
    using System.Linq;
    using ValvaRex.Enums.Formula.Model;

    internal class NullUserListValuesContainers : IUserListValuesContainers
    {
        /// <summary>
        /// The instance is created on first access, separately for each thread, so the getter needs
        /// no locking.
        /// </summary>
        [System.ThreadStatic]
        private static NullUserListValuesContainers _Instance;

        private NullUserListValuesContainers()
        {
        }

        public static NullUserListValuesContainers Instance => _Instance ?? (_Instance = new NullUserListValuesContainers());

        public IEnumerable<DataContainerUserListVariables> GetDataContainers() => new DataContainerUserListVariables[] { };

        /// <summary>
        /// Returns null for any pair of codes.
        /// </summary>
        public IUserListValuesContainer GetUserListValuesContainer(string userListCode, string userListvalueCode) => null;

        public IEnumerable<IUserListValuesContainer> GetUserListValuesContainers() => Enumerable.Empty<IUserListValuesContainer>();
    }
}
