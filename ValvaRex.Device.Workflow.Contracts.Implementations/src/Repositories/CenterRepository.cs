/*
 * Fetches the details of one center by id from TaltaTor CenterInfo and copies fifteen of its
 * fields into a Center DTO.
 */
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Repositories;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.Repositories
{
    /// <summary>
    /// Maps the TaltaTor center info to a Center DTO, or returns null when no center exists for the
    /// id.
    /// </summary>
    public class CenterRepository : ICenterRepository
    {
        public ICenter GetCenter(long idCenter)
        {
            // Unlike the category lookups, this passes the long id as is, with no conversion to
            // int.
            var center = TaltaTor.Core.Business.CenterInfo.GetCenterInfo(idCenter);

            if (center == null)
            {
                return null;
            }

            // All fifteen arguments are positional. If two neighbouring arguments share a type,
            // swapping them would still compile, so this order must match the DTO constructor
            // exactly.
            return new DTO.Center(center.IdCenter,
                                  center.DsCenterDescription,
                                  center.DsBusinessName,
                                  center.TxPhone1,
                                  center.TxEmail,
                                  center.TxFax1,
                                  center.TxTxMobile1,
                                  center.TxWebSite,
                                  center.TxTaxCode,
                                  center.TxVatCode,
                                  center.TxAddress,
                                  center.TxZip,
                                  center.TxCity,
                                  center.TxProvince,
                                  center.TxCountry);
        }
    }
}
