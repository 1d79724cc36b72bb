/*
 * A non-agenda step whose user list value containers can be read and replaced.
 */
namespace ValvaRex.Workflow.DocumentModel
{
    internal interface ICommonStep :
        INonAgendaStep
    {
        IUserListValuesContainers UserListValuesContainers { get; set; }
    }
}
