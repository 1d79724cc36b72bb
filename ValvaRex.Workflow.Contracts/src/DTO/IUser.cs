/*
 * Read-only user record: a numeric id, first and last name, phone, mobile and email.
 */
namespace ValvaRex.Workflow.Contracts.DTO
{
    public interface IUser
    {
        long IdUser { get; }

        string TxFirstName { get; }

        string TxLastName { get; }

        string TxPhone { get; }

        string TxMobile { get; }

        string TxEmail { get; }
    }
}
