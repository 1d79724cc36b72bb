/*
 * Declares a client-side input that carries a mapping object, plus a set of empty classes that
 * derive from Data. Each empty class adds no members and differs from the others only by its type
 * name. The names mirror a company block and a subset of the EasyfattDocumentKey properties.
 */
using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.ValvaRexServices.POCO.Easyfatt
{
    #region Client side    
    /// <summary>
    /// Carries only the mapping; any other input data is not held here.
    /// </summary>
    public class EasyfattInput
    {
        public EasyfattMapping Mapping { get; set; }
    }

    /// <summary>
    /// Declares no members, so an EasyfattMapping instance holds no values of its own.
    /// </summary>
    public class EasyfattMapping { }

    /// <summary>
    /// These classes inherit everything from Data and add nothing. Code can only tell them apart by
    /// their type, such as a type test or reflection over the type name.
    /// </summary>
    public class CompanyName : Data { }
    public class CompanyAddress : Data { }
    public class CompanyPostcode : Data { }
    public class CompanyCity : Data { }
    public class CompanyProvince : Data { }
    public class CompanyCountry : Data { }
    public class CompanyFiscalCode : Data { }
    public class CompanyVatCode : Data { }
    public class CompanyTel : Data { }
    public class CompanyFax : Data { }
    public class CompanyEmail : Data { }
    public class CompanyHomePage : Data { }
    /// <summary>
    /// The Document-prefixed names match EasyfattDocumentKey properties with the underscores
    /// removed; for example, DocumentCostVatCodePerc matches Document_CostVatCode_Perc. Only part
    /// of that key's properties have a class here, and Document_Carrier, for one, has none.
    /// </summary>
    public class DocumentDate : Data { }
    public class DocumentNumber : Data { }
    public class DocumentNumbering : Data { }
    public class DocumentCustomerName : Data { }
    public class DocumentCustomerCode : Data { }
    public class DocumentCustomerWebLogin : Data { }
    public class DocumentCustomerAddress : Data { }
    public class DocumentCustomerPostcode : Data { }
    public class DocumentCustomerCity : Data { }
    public class DocumentCustomerProvince : Data { }
    public class DocumentCustomerCountry : Data { }
    public class DocumentCustomerFiscalCode : Data { }
    public class DocumentCustomerVatCode : Data { }
    public class DocumentCustomerReference : Data { }
    public class DocumentCustomerTel : Data { }
    public class DocumentCustomerCellPhone : Data { }
    public class DocumentCustomerFax : Data { }
    public class DocumentCustomerEmail : Data { }
    public class DocumentCustomerPec : Data { }
    public class DocumentDeliveryName : Data { }
    public class DocumentDeliveryAddress : Data { }
    public class DocumentDeliveryPostcode : Data { }
    public class DocumentDeliveryCity : Data { }
    public class DocumentDeliveryProvince : Data { }
    public class DocumentDeliveryCountry : Data { }
    public class DocumentWarehouse : Data { }
    public class DocumentCostDescription : Data { }
    public class DocumentCostVatCode : Data { }
    public class DocumentCostVatCodePerc : Data { }
    public class DocumentCostVatCodeClass : Data { }
    public class DocumentCostVatCodeDescription : Data { }
    public class DocumentCostAmount : Data { }
    public class DocumentTotalWithoutTax : Data { }
    public class DocumentVatAmount : Data { }
    public class DocumentWithholdingTaxAmount : Data { }
    public class DocumentWithholdingTaxAmountB : Data { }
    public class DocumentTotal : Data { }
    public class DocumentPriceList : Data { }
    public class DocumentPricesIncludeVat : Data { }
    public class DocumentWithholdingTaxPerc : Data { }
    #endregion Client side
}
