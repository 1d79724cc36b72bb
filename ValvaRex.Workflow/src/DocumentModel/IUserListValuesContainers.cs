/*
 * Collection of user-list row containers: one is looked up by list code and values code, or all
 * are enumerated either as containers or as formula data containers.
 */
using ValvaRex.Workflow.Describers;
using ValvaRex.Enums.Formula.Model;
using System.Collections.Generic;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IUserListValuesContainers
    {
        IUserListValuesContainer GetUserListValuesContainer(string userListCode, string userListvalueCode);

        IEnumerable<DataContainerUserListVariables> GetDataContainers();

        IEnumerable<IUserListValuesContainer> GetUserListValuesContainers();
    }
}
