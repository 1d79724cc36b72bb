/*
 * Holds the session state for one signed-in user: the business user, the centers that user may
 * access, the current center and the payment profile rules for that user and center. Setting
 * CurrentUser reloads the center list. Setting CurrentCenter updates the user's role for that
 * center and rebuilds the payment rules, so CurrentUser must be set first.
 */
using TaltaTor.Core.Base;
using TaltaTor.Core.Business;
using System.Collections.Generic;
using ValvaRex.Enums.Model.PaymentProfile;
using ValvaRex.Workflows.Serializators;

namespace TaltaTor.Core.Authentication
{
    public class User
    {
        private Business.User _currentUser;
        private PaymentProfileRules _paymentProfileRules;

        private CenterInfo _currentCenter;
        private List<CenterInfo> _centers;

        public User()
        {
           
        }

        public Business.User CurrentUser
        {
            get { return _currentUser; }
            set
            {
                // When a different user replaces an existing one, the outgoing user's email is
                // saved as the last user name; the first assignment saves nothing.
                if (_currentUser != null && !_currentUser.Equals(value))
                {
                    App.Instance.DatabaseSettings.LastUserName = _currentUser.TxEmail;
                }

                _currentUser = value;
                // The new value is dereferenced here, so assigning null throws.
                _centers = CenterInfo.GetAuthorizedCentersInfo_byRoles(_currentUser.IdUs);
            }
        }

        public CenterInfo CurrentCenter
        {
            get { return _currentCenter; }
            set
            {
                _currentCenter = value;
                if (value == null)
                {
                    // A null center also clears the current user, but the centers list is kept.
                    _currentUser = null; 
                }
                else
                {
                    _currentUser.CurrentUserTypeRole = TypeRole.GetTypeRoleFromIdUserAndIdCenter(_currentUser.IdUs, _currentCenter.IdCenter);
                }
                // Runs after the role update and reads CurrentCenter, so a null center yields null
                // rules.
                _paymentProfileRules = InitializePaymentProfile();
            }
        }

        private PaymentProfileRules InitializePaymentProfile()
        {
            if (CurrentCenter == null)
            {
                return null;
            }
            
            // A profile assigned to this user and center wins, and the default profile is used
            // otherwise; in either case a missing JSON body yields null rules.
            PayUserCenterInfo paymentProfile = PayUserCenterInfo.GetTypeRoleFromId(CurrentUser.IdUs, CurrentCenter.IdCenter);
            PaymentProfileRules final = null;
            if (paymentProfile != null)
            {
                var myProfile = TypePaymentProfile.GetTypePaymentProfileFromId(paymentProfile.IdPaymentProfile).PdaProfileJson;

                if (myProfile == null)
                {
                    return null;
                }
                final = new SerializatorFactory().GetSerializator<PaymentProfileRules>(SerializatorType.Json).Deserialize(myProfile);
            }
            else
            {
                var defaultProfile = TypePaymentProfile.GetDefaultPaymentProfile().PdaProfileJson;
                if (defaultProfile == null)
                {
                    return null;
                }
                final = new SerializatorFactory().GetSerializator<PaymentProfileRules>(SerializatorType.Json).Deserialize(defaultProfile);

            }
            
            return final;
        }

        public PaymentProfileRules PaymentProfileRules
        {
            get { return _paymentProfileRules; }
        }

        public List<CenterInfo> Centers
        {
            get { return _centers; }
        }
    }
}
