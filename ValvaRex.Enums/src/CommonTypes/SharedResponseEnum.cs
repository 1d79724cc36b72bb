/*
 * Result codes, with OK first at 0 and the failure reasons after it. There is no string converter,
 * so Json.NET writes each value as its integer, and that integer follows declaration order;
 * inserting a member shifts every later code.
 */
namespace ValvaRex.Enums.CommonTypes
{
	public enum SharedResponseEnum
	{
		OK,
		GenericError,
		CenterTokenNotFound,
		CustomerNotFound,
		CustomerErpCodeNotSet,
		CustomerBusinessNameNotSet,
		ListItemNotFound,
		UserListNotFound,
		UserListCodeParentNotSet,
		UserListCodetNotSet,
		InstanceNotFound,
		InstanceOperatorNotFound,
		InstanceCenterNotFound,
		DocumentNotFound,
		DocumentToNotSet,
		DocumentFromNotSet,
		DocumentUrlNotAuthorized,
		CustomerTaxCodeNotSet,
		CustomerFirsNameLastNameNotSet,
		CustomerNotSet,
		EventNotFound,
		InvalidEvent,
		InvalidOrderWorkSiteContract,
		InvalidOrderWorkSiteCity,
		InvalidOrderWorkSiteAddress,
		InvalidOrderWorkSiteZip,
		InvalidOrderWorkSiteNumber,
		InvalidOrderWorkSiteJobType,
		EventNotDeleted,
		InstanceNotEditable,
		EventOrderConfirmedNotDeleted
	}
}
