/*
 * Copies the five contact fields of a User into a new UserVariables object, the same name pairs
 * that GetUserContext in the title builder reads by reflection.
 */
namespace TaltaTor.Core.Business
{
    using Base;
    using Data;
    using ValvaRex.Enums.Formula.Model;

    public static class UserExtensions
    {
        public static UserVariables GetUserVariables(this User user)
        {
            return new UserVariables
            {
                FirstName = user.TxFirstName,
                LastName = user.TxLastName,
                Phone = user.TxPhone,
                Mobile = user.TxMobile,
                Email = user.TxEmail
            };
        }
    }
}
