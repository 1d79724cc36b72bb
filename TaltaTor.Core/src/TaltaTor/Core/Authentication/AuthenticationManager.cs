/*
 * Creates the session User for a user id and an optional center, checks that its current center is
 * one of the user's authorized centers, and wraps SimpleCrypto's PBKDF2 helper. CheckAutentication
 * reads state that Authenticate fills in.
 */
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using System.Linq;
using ValvaRex.Enums.Model.PaymentProfile;
using ValvaRex.Workflows.Serializators;

namespace TaltaTor.Core.Authentication
{
    public class AuthenticationManager
    {

        public AuthenticationManager()
        {
        }

        public User Authenticate(long idUs, long idCenter)
        {
            User newUser = new User();

            // Set before CurrentCenter, because the CurrentCenter setter reads this user.
            newUser.CurrentUser = Business.User.GetUser(idUs);

            // long.MinValue means no center, which leaves CurrentCenter and PaymentProfileRules
            // null.
            if (idCenter != long.MinValue)
            {

                newUser.CurrentCenter = CenterInfo.GetCenterInfo_UseRoles(idCenter, idUs); 
            }


            return newUser;
        }

        public bool CheckAutentication(User u)
        {
            bool res = false;

            var c = u.Centers.FirstOrDefault(x => x.IdCenter == u.CurrentCenter.IdCenter);
            if (c != null)
                res = true;

            return res;
        }

        public string Encrypt(string s)
        {
            SimpleCrypto.PBKDF2 pbkdf2 = new SimpleCrypto.PBKDF2();
            return pbkdf2.Encrypt(s);
        }

        public string Decrypt(string s)
        {
            SimpleCrypto.PBKDF2 pbkdf2 = new SimpleCrypto.PBKDF2();
            return pbkdf2.Decrypt(s);
        }
    }


}
