using System.ComponentModel.DataAnnotations;

namespace ValvaRex.Enums.ValvaRexServices.POCO.Easyfatt
{
    #region Client side    
    /// <summary>
    /// This is the client-side shape: a wrapper whose only member is the mapping.
    /// </summary>
    public class EasyfattInput
    {
        public EasyfattMapping Mapping { get; set; }
    }

    /// <summary>
    /// One holder a field of the Easyfatt document, like the other connectors' mappings.
    /// </summary>
    public class EasyfattMapping
    {
        public CompanyName CompanyName { get; set; }
        public CompanyAddress CompanyAddress { get; set; }
        public CompanyPostcode CompanyPostcode { get; set; }
        public CompanyCity CompanyCity { get; set; }
        public CompanyProvince CompanyProvince { get; set; }
        public CompanyCountry CompanyCountry { get; set; }
        public CompanyFiscalCode CompanyFiscalCode { get; set; }
        public CompanyVatCode CompanyVatCode { get; set; }
        public CompanyTel CompanyTel { get; set; }
        public CompanyFax CompanyFax { get; set; }
        public CompanyEmail CompanyEmail { get; set; }
        public CompanyHomePage CompanyHomePage { get; set; }
        public DocumentDate DocumentDate { get; set; }
        public DocumentNumber DocumentNumber { get; set; }
        public DocumentNumbering DocumentNumbering { get; set; }
        public DocumentCustomerName DocumentCustomerName { get; set; }
        public DocumentCustomerCode DocumentCustomerCode { get; set; }
        public DocumentCustomerWebLogin DocumentCustomerWebLogin { get; set; }
        public DocumentCustomerAddress DocumentCustomerAddress { get; set; }
        public DocumentCustomerPostcode DocumentCustomerPostcode { get; set; }
        public DocumentCustomerCity DocumentCustomerCity { get; set; }
        public DocumentCustomerProvince DocumentCustomerProvince { get; set; }
        public DocumentCustomerCountry DocumentCustomerCountry { get; set; }
        public DocumentCustomerFiscalCode DocumentCustomerFiscalCode { get; set; }
        public DocumentCustomerVatCode DocumentCustomerVatCode { get; set; }
        public DocumentCustomerReference DocumentCustomerReference { get; set; }
        public DocumentCustomerTel DocumentCustomerTel { get; set; }
        public DocumentCustomerCellPhone DocumentCustomerCellPhone { get; set; }
        public DocumentCustomerFax DocumentCustomerFax { get; set; }
        public DocumentCustomerEmail DocumentCustomerEmail { get; set; }
        public DocumentCustomerPec DocumentCustomerPec { get; set; }
        public DocumentDeliveryName DocumentDeliveryName { get; set; }
        public DocumentDeliveryAddress DocumentDeliveryAddress { get; set; }
        public DocumentDeliveryPostcode DocumentDeliveryPostcode { get; set; }
        public DocumentDeliveryCity DocumentDeliveryCity { get; set; }
        public DocumentDeliveryProvince DocumentDeliveryProvince { get; set; }
        public DocumentDeliveryCountry DocumentDeliveryCountry { get; set; }
        public DocumentWarehouse DocumentWarehouse { get; set; }
        public DocumentCostDescription DocumentCostDescription { get; set; }
        public DocumentCostVatCode DocumentCostVatCode { get; set; }
        public DocumentCostVatCodePerc DocumentCostVatCodePerc { get; set; }
        public DocumentCostVatCodeClass DocumentCostVatCodeClass { get; set; }
        public DocumentCostVatCodeDescription DocumentCostVatCodeDescription { get; set; }
        public DocumentCostAmount DocumentCostAmount { get; set; }
        public DocumentTotalWithoutTax DocumentTotalWithoutTax { get; set; }
        public DocumentVatAmount DocumentVatAmount { get; set; }
        public DocumentWithholdingTaxAmount DocumentWithholdingTaxAmount { get; set; }
        public DocumentWithholdingTaxAmountB DocumentWithholdingTaxAmountB { get; set; }
        public DocumentTotal DocumentTotal { get; set; }
        public DocumentPriceList DocumentPriceList { get; set; }
        public DocumentPricesIncludeVat DocumentPricesIncludeVat { get; set; }
        public DocumentWithholdingTaxPerc DocumentWithholdingTaxPerc { get; set; }
    }

    /// <summary>
    /// The Company* fields have no counterpart in EasyfattDocumentKey. They do not take part in
    /// grouping rows into documents.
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
    /// The Document* types match Document_ properties of the key one to one, with the underscores
    /// dropped. DocumentCostVatCodePerc, for example, corresponds to Document_CostVatCode_Perc.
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
    /// <summary>
    /// Totals, VAT and withholding amounts are part of the key. Rows that belong to one document
    /// must therefore carry identical amount text to group together.
    /// </summary>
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
