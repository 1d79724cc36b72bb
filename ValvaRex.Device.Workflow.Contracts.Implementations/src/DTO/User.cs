/*
 * Read-only user record: a numeric id plus first name, last name, phone, mobile and email strings,
 * all set by the constructor.
 */
using ValvaRex.Workflow.Contracts.DTO;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    public class User : IUser
    {
        /// <summary>
        /// The five strings share one type, so only their position tells them apart.
        /// </summary>
        public User(long idUser, string txFirstName, string txLastName, string txPhone, string txMobile, string txEmail)
        {
            IdUser = idUser;
            TxFirstName = txFirstName;
            TxLastName = txLastName;
            TxPhone = txPhone;
            TxMobile = txMobile;
            TxEmail = txEmail;
        }

        public long IdUser { get; }

        public string TxFirstName { get; }

        public string TxLastName { get; }

        public string TxPhone { get; }

        public string TxMobile { get; }

        public string TxEmail { get; }
    }
}
