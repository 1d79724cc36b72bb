/*
 * Collects the name strings used when building the document-import XML: a root name and namespace,
 * creator details, company fields, and names for documents, rows and payments. All are const, so
 * their text is compiled into each caller, and changing one means rebuilding those callers.
 * Several pairs share one text under different C# names; the prefix only tells the context and
 * does not give a different output name.
 */
namespace ValvaRex.Enums.ValvaRexServices.Const
{
    /// <summary>
    /// Rappresenta la raccolta delle costanti utilizzate per la generazione del file da usare per l'import di documenti in Easyfatt.
    /// </summary>
    public static class EasyfattXmlConstantValues
    {
        /// <summary>
        /// Name text matches the C# name exactly, as it does for most members here; the exceptions
        /// are the prefixed members and the Value members.
        /// </summary>
        public const string EasyfattDocuments = "EasyfattDocuments";
        /// <summary>
        /// The standard XML Schema instance namespace, usually bound to the xsi prefix; it is a
        /// namespace name, not a resource to fetch.
        /// </summary>
        public const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public const string AppVersion = "AppVersion";
        /// <summary>
        /// Kept as the string "2", not a number, so it is written verbatim.
        /// </summary>
        public const string AppVersionValue = "2";
        public const string Creator = "Creator";
        /// <summary>
        /// Each Value string pairs with the name just before it: CreatorValue fills Creator, and
        /// AppVersionValue fills AppVersion.
        /// </summary>
        public const string CreatorValue = "ValvaRex";
        public const string CreatorUrl = "CreatorUrl";
        public const string CreatorUrlValue = "https://www.valvarex.example/";
        public const string Company = "Company";
        public const string HomePage = "HomePage";
        public const string Email = "Email";
        public const string Fax = "Fax";
        public const string Tel = "Tel";
        public const string VatCode = "VatCode";
        public const string FiscalCode = "FiscalCode";
        public const string Country = "Country";
        public const string Province = "Province";
        public const string City = "City";
        public const string Postcode = "Postcode";
        public const string Address = "Address";
        public const string Name = "Name";
        public const string Documents = "Documents";
        public const string Document = "Document";
        public const string Payments = "Payments";
        public const string Payment = "Payment";
        public const string Paid = "Paid";
        public const string Amount = "Amount";
        /// <summary>
        /// Payments_Date has the same text, "Date", as Date further down; the prefix only keeps the
        /// C# names apart.
        /// </summary>
        public const string Payments_Date = "Date";
        public const string Advance = "Advance";
        public const string Rows = "Rows";
        public const string Row = "Row";
        public const string Notes = "Notes";
        public const string CommissionPerc = "CommissionPerc";
        public const string Stock = "Stock";
        public const string WithholdingTax = "WithholdingTax";
        /// <summary>
        /// Rows_Total and Total both give "Total".
        /// </summary>
        public const string Rows_Total = "Total";
        /// <summary>
        /// Rows_VatCode and VatCode both give "VatCode", so either constant produces the same name.
        /// </summary>
        public const string Rows_VatCode = "VatCode";
        public const string EcoFee = "EcoFee";
        public const string Discounts = "Discounts";
        public const string Price = "Price";
        public const string Serial = "Serial";
        public const string ExpiryDate = "ExpiryDate";
        public const string Lot = "Lot";
        public const string Color = "Color";
        public const string Size = "Size";
        public const string Um = "Um";
        public const string Qty = "Qty";
        /// <summary>
        /// Same text as Description below; Rows_Description only marks the row context in the C#
        /// name.
        /// </summary>
        public const string Rows_Description = "Description";
        public const string SupplierCode = "SupplierCode";
        public const string Code = "Code";
        public const string DocReference = "DocReference";
        public const string ExpectedConclusionDate = "ExpectedConclusionDate";
        public const string NumOfPieces = "NumOfPieces";
        public const string InternalComment = "InternalComment";
        public const string TrackingNumber = "TrackingNumber";
        public const string TransportedWeight = "TransportedWeight";
        public const string ShipmentTerms = "ShipmentTerms";
        public const string TransportDateTime = "TransportDateTime";
        public const string GoodsAppearance = "GoodsAppearance";
        public const string TransportReason = "TransportReason";
        public const string Carrier = "Carrier";
        public const string PaymentAdvanceAmount = "PaymentAdvanceAmount";
        /// <summary>
        /// Three DelayedVat names differ by suffix only: DelayedVat, DelayedVatDesc and
        /// DelayedVatDueWithinOneYear.
        /// </summary>
        public const string DelayedVatDueWithinOneYear = "DelayedVatDueWithinOneYear";
        public const string DelayedVatDesc = "DelayedVatDesc";
        public const string DelayedVat = "DelayedVat";
        public const string SalesAgent = "SalesAgent";
        public const string FootNotes = "FootNotes";
        /// <summary>
        /// The custom fields are declared from 4 down to 1; declaration order carries no meaning
        /// here, since each constant stands alone.
        /// </summary>
        public const string CustomField4 = "CustomField4";
        public const string CustomField3 = "CustomField3";
        public const string CustomField2 = "CustomField2";
        public const string CustomField1 = "CustomField1";
        public const string PaymentBank = "PaymentBank";
        public const string PaymentName = "PaymentName";
        public const string ContribVatCode = "ContribVatCode";
        public const string ContribAmount = "ContribAmount";
        public const string ContribSubjectToWithholdingTax = "ContribSubjectToWithholdingTax";
        public const string ContribPerc = "ContribPerc";
        public const string ContribDescription = "ContribDescription";
        /// <summary>
        /// WithholdingTaxNameB pairs with WithholdingTaxAmountB by suffix, while the percentage
        /// twin is spelled WithholdingTaxPerc2, so search for both suffixes when tracing.
        /// </summary>
        public const string WithholdingTaxNameB = "WithholdingTaxNameB";
        public const string WithholdingTaxPerc2 = "WithholdingTaxPerc2";
        public const string WithholdingTaxPerc = "WithholdingTaxPerc";
        public const string PricesIncludeVat = "PricesIncludeVat";
        public const string PriceList = "PriceList";
        public const string Total = "Total";
        public const string WithholdingTaxAmountB = "WithholdingTaxAmountB";
        public const string WithholdingTaxAmount = "WithholdingTaxAmount";
        public const string VatAmount = "VatAmount";
        public const string TotalWithoutTax = "TotalWithoutTax";
        public const string CostAmount = "CostAmount";
        public const string CostVatCode = "CostVatCode";
        /// <summary>
        /// Perc, Class and Description are short generic names; Description shares its text with
        /// Rows_Description.
        /// </summary>
        public const string Perc = "Perc";
        public const string Class = "Class";
        public const string Description = "Description";
        public const string CostDescription = "CostDescription";
        public const string Warehouse = "Warehouse";
        /// <summary>
        /// The Delivery names mirror the Customer address names below, with a different prefix.
        /// </summary>
        public const string DeliveryCountry = "DeliveryCountry";
        public const string DeliveryProvince = "DeliveryProvince";
        public const string DeliveryCity = "DeliveryCity";
        public const string DeliveryPostcode = "DeliveryPostcode";
        public const string DeliveryAddress = "DeliveryAddress";
        public const string DeliveryName = "DeliveryName";
        /// <summary>
        /// Customer names come in one block, and each text equals its C# name.
        /// </summary>
        public const string CustomerPec = "CustomerPec";
        public const string CustomerEmail = "CustomerEmail";
        public const string CustomerFax = "CustomerFax";
        public const string CustomerCellPhone = "CustomerCellPhone";
        public const string CustomerTel = "CustomerTel";
        public const string CustomerReference = "CustomerReference";
        public const string CustomerVatCode = "CustomerVatCode";
        public const string CustomerFiscalCode = "CustomerFiscalCode";
        public const string CustomerCountry = "CustomerCountry";
        public const string CustomerProvince = "CustomerProvince";
        public const string CustomerCity = "CustomerCity";
        public const string CustomerPostcode = "CustomerPostcode";
        public const string CustomerAddress = "CustomerAddress";
        public const string CustomerWebLogin = "CustomerWebLogin";
        public const string CustomerCode = "CustomerCode";
        public const string CustomerName = "CustomerName";
        /// <summary>
        /// Numbering and Number are distinct names that differ only by suffix.
        /// </summary>
        public const string Numbering = "Numbering";
        public const string Number = "Number";
        public const string Date = "Date";
        public const string DocumentType = "DocumentType";
    }
}
