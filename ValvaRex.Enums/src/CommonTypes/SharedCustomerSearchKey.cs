/*
 * Chooses which code a customer is looked up by, with values fixed at 0 to 2.
 */
namespace ValvaRex.Enums.CommonTypes
{
	public enum SharedCustomerSearchKey
	{
		ErpCode = 0,
		TaxCode = 1,
		ErpVatTaxCode = 2
	}
}
