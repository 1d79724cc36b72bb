/*
 * Defines a key of seventy-one text properties describing one document, and a comparer that makes
 * two keys equal only when every property matches. The comparer compares each property with string
 * equality. It builds a hash by folding each property's hash into a running value with XOR and
 * multiplication by 397. Because the comparer implements IEqualityComparer, keys can be used by
 * value in dictionaries, sets and grouping calls when the comparer is passed in. The key class
 * itself does not override Equals or GetHashCode, so without the comparer two keys are equal only
 * if they are the same instance.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.ValvaRexServices.POCO.Easyfatt
{
    /// <summary>
    /// Every property is a string, including those whose names suggest dates, amounts, percentages
    /// or flags. Keys therefore compare text, not values: a Document_Total of "10.0" and one of
    /// "10.00" make two different keys.
    /// </summary>
    public class EasyfattDocumentKey
    {
        /// <summary>
        /// Each property starts as null. A key built without setting a property still uses that
        /// null in comparison, where null equals only null and never the empty string.
        /// </summary>
        public string Document_Carrier                     { get; set; }
        public string Document_ContribAmount               { get; set; }
        public string Document_ContribDescription          { get; set; }
        public string Document_ContribPerc                 { get; set; }
        public string Document_ContribSubjectToWithholdingTax { get; set; }
        public string Document_ContribVatCode              { get; set; }
        public string Document_CostAmount                  { get; set; }
        public string Document_CostDescription             { get; set; }
        /// <summary>
        /// The cost VAT code and its _Class, _Description and _Perc companions are four independent
        /// strings that nothing here keeps consistent. Two keys with the same Document_CostVatCode
        /// but different _Perc text are different keys.
        /// </summary>
        public string Document_CostVatCode_Class           { get; set; }
        public string Document_CostVatCode_Description     { get; set; }
        public string Document_CostVatCode                 { get; set; }
        public string Document_CostVatCode_Perc            { get; set; }
        public string Document_CustomerAddress             { get; set; }
        public string Document_CustomerCellPhone           { get; set; }
        public string Document_CustomerCity                { get; set; }
        public string Document_CustomerCode                { get; set; }
        public string Document_CustomerCountry             { get; set; }
        public string Document_CustomerEmail               { get; set; }
        public string Document_CustomerFax                 { get; set; }
        public string Document_CustomerFiscalCode          { get; set; }
        public string Document_CustomerName                { get; set; }
        public string Document_CustomerPec                 { get; set; }
        public string Document_CustomerPostcode            { get; set; }
        public string Document_CustomerProvince            { get; set; }
        public string Document_CustomerReference           { get; set; }
        public string Document_CustomerTel                 { get; set; }
        public string Document_CustomerVatCode             { get; set; }
        public string Document_CustomerWebLogin            { get; set; }
        /// <summary>
        /// The four custom fields count in equality like any other property, so a difference in any
        /// one of them splits otherwise identical documents into separate keys.
        /// </summary>
        public string Document_CustomField1                { get; set; }
        public string Document_CustomField2                { get; set; }
        public string Document_CustomField3                { get; set; }
        public string Document_CustomField4                { get; set; }
        /// <summary>
        /// Dates are kept as text, here and in Document_TransportDateTime, so two spellings of the
        /// same moment give different keys.
        /// </summary>
        public string Document_Date                        { get; set; }
        public string Document_DelayedVat                  { get; set; }
        public string Document_DelayedVatDesc              { get; set; }
        public string Document_DelayedVatDueWithinOneYear  { get; set; }
        public string Document_DeliveryAddress             { get; set; }
        public string Document_DeliveryCity                { get; set; }
        public string Document_DeliveryCountry             { get; set; }
        public string Document_DeliveryName                { get; set; }
        public string Document_DeliveryPostcode            { get; set; }
        public string Document_DeliveryProvince            { get; set; }
        public string Document_DocReference                { get; set; }
        public string Document_DocumentType                { get; set; }
        public string Document_ExpectedConclusionDate      { get; set; }
        public string Document_FootNotes                   { get; set; }
        public string Document_GoodsAppearance             { get; set; }
        public string Document_InternalComment             { get; set; }
        /// <summary>
        /// Document_Number and Document_Numbering are separate properties, and both must match for
        /// two keys to be equal.
        /// </summary>
        public string Document_Number                      { get; set; }
        public string Document_Numbering                   { get; set; }
        public string Document_NumOfPieces                 { get; set; }
        public string Document_PaymentAdvanceAmount        { get; set; }
        public string Document_PaymentBank                 { get; set; }
        public string Document_PaymentName                 { get; set; }
        public string Document_PriceList                   { get; set; }
        public string Document_PricesIncludeVat            { get; set; }
        public string Document_SalesAgent                  { get; set; }
        public string Document_ShipmentTerms               { get; set; }
        public string Document_Total                       { get; set; }
        public string Document_TotalWithoutTax             { get; set; }
        public string Document_TrackingNumber              { get; set; }
        public string Document_TransportDateTime           { get; set; }
        public string Document_TransportedWeight           { get; set; }
        public string Document_TransportReason             { get; set; }
        public string Document_VatAmount                   { get; set; }
        public string Document_Warehouse                   { get; set; }
        public string Document_WithholdingTaxAmount        { get; set; }
        /// <summary>
        /// The B-suffixed and Perc2 properties are compared on their own, separately from their
        /// unsuffixed counterparts.
        /// </summary>
        public string Document_WithholdingTaxAmountB       { get; set; }
        public string Document_WithholdingTaxNameB         { get; set; }
        public string Document_WithholdingTaxPerc          { get; set; }
        public string Document_WithholdingTaxPerc2         { get; set; }
    }

    /// <summary>
    /// Supplies value equality over the whole key, for collections and LINQ operators that accept
    /// an IEqualityComparer. Equals and GetHashCode read the same seventy-one properties, which
    /// keeps equal keys hashing equal. A property added to the key must be added to both methods,
    /// or keys that differ only in that property collapse or split wrongly.
    /// </summary>
    public class EasyfattDocumentKeyEqualityComparer : IEqualityComparer<EasyfattDocumentKey>
    {
        /// <summary>
        /// Both arguments are read directly with no null test, so callers must pass non-null keys.
        /// The &amp;&amp; chain stops at the first property that differs and returns false.
        /// </summary>
        public bool Equals(EasyfattDocumentKey x, EasyfattDocumentKey y)
        {
            // String == is ordinal and case-sensitive, so "IT" and "it" differ; two nulls are
            // equal, while null and "" are not. The tests run in nearly declaration order
            // (CostVatCode comes before its _Class). Since every test is ANDed, the order only
            // decides where evaluation stops.
            return x.Document_Carrier == y.Document_Carrier && x.Document_ContribAmount == y.Document_ContribAmount && x.Document_ContribDescription == y.Document_ContribDescription && x.Document_ContribPerc == y.Document_ContribPerc && x.Document_ContribSubjectToWithholdingTax == y.Document_ContribSubjectToWithholdingTax && x.Document_ContribVatCode == y.Document_ContribVatCode && x.Document_CostAmount == y.Document_CostAmount && x.Document_CostDescription == y.Document_CostDescription && x.Document_CostVatCode == y.Document_CostVatCode && x.Document_CostVatCode_Class == y.Document_CostVatCode_Class && x.Document_CostVatCode_Description == y.Document_CostVatCode_Description && x.Document_CostVatCode_Perc == y.Document_CostVatCode_Perc && x.Document_CustomerAddress == y.Document_CustomerAddress && x.Document_CustomerCellPhone == y.Document_CustomerCellPhone && x.Document_CustomerCity == y.Document_CustomerCity && x.Document_CustomerCode == y.Document_CustomerCode && x.Document_CustomerCountry == y.Document_CustomerCountry && x.Document_CustomerEmail == y.Document_CustomerEmail && x.Document_CustomerFax == y.Document_CustomerFax && x.Document_CustomerFiscalCode == y.Document_CustomerFiscalCode && x.Document_CustomerName == y.Document_CustomerName && x.Document_CustomerPec == y.Document_CustomerPec && x.Document_CustomerPostcode == y.Document_CustomerPostcode && x.Document_CustomerProvince == y.Document_CustomerProvince && x.Document_CustomerReference == y.Document_CustomerReference && x.Document_CustomerTel == y.Document_CustomerTel && x.Document_CustomerVatCode == y.Document_CustomerVatCode && x.Document_CustomerWebLogin == y.Document_CustomerWebLogin && x.Document_CustomField1 == y.Document_CustomField1 && x.Document_CustomField2 == y.Document_CustomField2 && x.Document_CustomField3 == y.Document_CustomField3 && x.Document_CustomField4 == y.Document_CustomField4 && x.Document_Date == y.Document_Date && x.Document_DelayedVat == y.Document_DelayedVat && x.Document_DelayedVatDesc == y.Document_DelayedVatDesc && x.Document_DelayedVatDueWithinOneYear == y.Document_DelayedVatDueWithinOneYear && x.Document_DeliveryAddress == y.Document_DeliveryAddress && x.Document_DeliveryCity == y.Document_DeliveryCity && x.Document_DeliveryCountry == y.Document_DeliveryCountry && x.Document_DeliveryName == y.Document_DeliveryName && x.Document_DeliveryPostcode == y.Document_DeliveryPostcode && x.Document_DeliveryProvince == y.Document_DeliveryProvince && x.Document_DocReference == y.Document_DocReference && x.Document_DocumentType == y.Document_DocumentType && x.Document_ExpectedConclusionDate == y.Document_ExpectedConclusionDate && x.Document_FootNotes == y.Document_FootNotes && x.Document_GoodsAppearance == y.Document_GoodsAppearance && x.Document_InternalComment == y.Document_InternalComment && x.Document_Number == y.Document_Number && x.Document_Numbering == y.Document_Numbering && x.Document_NumOfPieces == y.Document_NumOfPieces && x.Document_PaymentAdvanceAmount == y.Document_PaymentAdvanceAmount && x.Document_PaymentBank == y.Document_PaymentBank && x.Document_PaymentName == y.Document_PaymentName && x.Document_PriceList == y.Document_PriceList && x.Document_PricesIncludeVat == y.Document_PricesIncludeVat && x.Document_SalesAgent == y.Document_SalesAgent && x.Document_ShipmentTerms == y.Document_ShipmentTerms && x.Document_Total == y.Document_Total && x.Document_TotalWithoutTax == y.Document_TotalWithoutTax && x.Document_TrackingNumber == y.Document_TrackingNumber && x.Document_TransportDateTime == y.Document_TransportDateTime && x.Document_TransportedWeight == y.Document_TransportedWeight && x.Document_TransportReason == y.Document_TransportReason && x.Document_VatAmount == y.Document_VatAmount && x.Document_Warehouse == y.Document_Warehouse && x.Document_WithholdingTaxAmount == y.Document_WithholdingTaxAmount && x.Document_WithholdingTaxAmountB == y.Document_WithholdingTaxAmountB && x.Document_WithholdingTaxNameB == y.Document_WithholdingTaxNameB && x.Document_WithholdingTaxPerc == y.Document_WithholdingTaxPerc && x.Document_WithholdingTaxPerc2 == y.Document_WithholdingTaxPerc2;
        }

        /// <summary>
        /// Folds the properties in a fixed order as h = (h ^ hash(p)) * 397, with a null property
        /// contributing 0. The work is split across three locals: the first twenty-four properties
        /// go into hashHead, the next twenty-four into hashMiddle, and the last twenty-three into
        /// the returned expression. Each property sits at a different power of 397, so swapping two
        /// values between properties generally changes the result.
        /// </summary>
        public int GetHashCode(EasyfattDocumentKey obj)
        {
            // A key whose properties are all null gives 0 at every step and hashes to 0. If only
            // Document_Carrier is set, with string hash c, the first step gives 397·c. The
            // twenty-three null properties that follow each multiply again by 397, so hashHead is
            // c times 397 to the twenty-fourth power in int arithmetic.
            int hashHead = ((((((((((((((((((((((((unchecked(0*397)^(obj.Document_Carrier!=null?obj.Document_Carrier.GetHashCode():0))*397^(obj.Document_ContribAmount!=null?obj.Document_ContribAmount.GetHashCode():0))*397^(obj.Document_ContribDescription!=null?obj.Document_ContribDescription.GetHashCode():0))*397^(obj.Document_ContribPerc!=null?obj.Document_ContribPerc.GetHashCode():0))*397^(obj.Document_ContribSubjectToWithholdingTax!=null?obj.Document_ContribSubjectToWithholdingTax.GetHashCode():0))*397^(obj.Document_ContribVatCode!=null?obj.Document_ContribVatCode.GetHashCode():0))*397^(obj.Document_CostAmount!=null?obj.Document_CostAmount.GetHashCode():0))*397^(obj.Document_CostDescription!=null?obj.Document_CostDescription.GetHashCode():0))*397^(obj.Document_CostVatCode!=null?obj.Document_CostVatCode.GetHashCode():0))*397^(obj.Document_CostVatCode_Class!=null?obj.Document_CostVatCode_Class.GetHashCode():0))*397^(obj.Document_CostVatCode_Description!=null?obj.Document_CostVatCode_Description.GetHashCode():0))*397^(obj.Document_CostVatCode_Perc!=null?obj.Document_CostVatCode_Perc.GetHashCode():0))*397^(obj.Document_CustomerAddress!=null?obj.Document_CustomerAddress.GetHashCode():0))*397^(obj.Document_CustomerCellPhone!=null?obj.Document_CustomerCellPhone.GetHashCode():0))*397^(obj.Document_CustomerCity!=null?obj.Document_CustomerCity.GetHashCode():0))*397^(obj.Document_CustomerCode!=null?obj.Document_CustomerCode.GetHashCode():0))*397^(obj.Document_CustomerCountry!=null?obj.Document_CustomerCountry.GetHashCode():0))*397^(obj.Document_CustomerEmail!=null?obj.Document_CustomerEmail.GetHashCode():0))*397^(obj.Document_CustomerFax!=null?obj.Document_CustomerFax.GetHashCode():0))*397^(obj.Document_CustomerFiscalCode!=null?obj.Document_CustomerFiscalCode.GetHashCode():0))*397^(obj.Document_CustomerName!=null?obj.Document_CustomerName.GetHashCode():0))*397^(obj.Document_CustomerPec!=null?obj.Document_CustomerPec.GetHashCode():0))*397^(obj.Document_CustomerPostcode!=null?obj.Document_CustomerPostcode.GetHashCode():0))*397^(obj.Document_CustomerProvince!=null?obj.Document_CustomerProvince.GetHashCode():0))*397;
             // Starts from hashHead rather than zero, so the first twenty-four properties stay
             // folded in. It ends with a multiplication by 397 like hashHead does, so the next
             // property is XORed onto a value that is already shifted.
             int hashMiddle = ((((((((((((((((((((((((hashHead^(obj.Document_CustomerReference!=null?obj.Document_CustomerReference.GetHashCode():0))*397^(obj.Document_CustomerTel!=null?obj.Document_CustomerTel.GetHashCode():0))*397^(obj.Document_CustomerVatCode!=null?obj.Document_CustomerVatCode.GetHashCode():0))*397^(obj.Document_CustomerWebLogin!=null?obj.Document_CustomerWebLogin.GetHashCode():0))*397^(obj.Document_CustomField1!=null?obj.Document_CustomField1.GetHashCode():0))*397^(obj.Document_CustomField2!=null?obj.Document_CustomField2.GetHashCode():0))*397^(obj.Document_CustomField3!=null?obj.Document_CustomField3.GetHashCode():0))*397^(obj.Document_CustomField4!=null?obj.Document_CustomField4.GetHashCode():0))*397^(obj.Document_Date!=null?obj.Document_Date.GetHashCode():0))*397^(obj.Document_DelayedVat!=null?obj.Document_DelayedVat.GetHashCode():0))*397^(obj.Document_DelayedVatDesc!=null?obj.Document_DelayedVatDesc.GetHashCode():0))*397^(obj.Document_DelayedVatDueWithinOneYear!=null?obj.Document_DelayedVatDueWithinOneYear.GetHashCode():0))*397^(obj.Document_DeliveryAddress!=null?obj.Document_DeliveryAddress.GetHashCode():0))*397^(obj.Document_DeliveryCity!=null?obj.Document_DeliveryCity.GetHashCode():0))*397^(obj.Document_DeliveryCountry!=null?obj.Document_DeliveryCountry.GetHashCode():0))*397^(obj.Document_DeliveryName!=null?obj.Document_DeliveryName.GetHashCode():0))*397^(obj.Document_DeliveryPostcode!=null?obj.Document_DeliveryPostcode.GetHashCode():0))*397^(obj.Document_DeliveryProvince!=null?obj.Document_DeliveryProvince.GetHashCode():0))*397^(obj.Document_DocReference!=null?obj.Document_DocReference.GetHashCode():0))*397^(obj.Document_DocumentType!=null?obj.Document_DocumentType.GetHashCode():0))*397^(obj.Document_ExpectedConclusionDate!=null?obj.Document_ExpectedConclusionDate.GetHashCode():0))*397^(obj.Document_FootNotes!=null?obj.Document_FootNotes.GetHashCode():0))*397^(obj.Document_GoodsAppearance!=null?obj.Document_GoodsAppearance.GetHashCode():0))*397^(obj.Document_InternalComment!=null?obj.Document_InternalComment.GetHashCode():0))*397;
             // Unlike the earlier steps, the last property is XORed in with no multiplication
             // after it. If only Document_WithholdingTaxPerc2 is set, with hash w, hashHead and
             // hashMiddle are 0, every earlier step stays 0, and the result is exactly w.
             return ((((((((((((((((((((((hashMiddle^(obj.Document_Number!=null?obj.Document_Number.GetHashCode():0))*397^(obj.Document_Numbering!=null?obj.Document_Numbering.GetHashCode():0))*397^(obj.Document_NumOfPieces!=null?obj.Document_NumOfPieces.GetHashCode():0))*397^(obj.Document_PaymentAdvanceAmount!=null?obj.Document_PaymentAdvanceAmount.GetHashCode():0))*397^(obj.Document_PaymentBank!=null?obj.Document_PaymentBank.GetHashCode():0))*397^(obj.Document_PaymentName!=null?obj.Document_PaymentName.GetHashCode():0))*397^(obj.Document_PriceList!=null?obj.Document_PriceList.GetHashCode():0))*397^(obj.Document_PricesIncludeVat!=null?obj.Document_PricesIncludeVat.GetHashCode():0))*397^(obj.Document_SalesAgent!=null?obj.Document_SalesAgent.GetHashCode():0))*397^(obj.Document_ShipmentTerms!=null?obj.Document_ShipmentTerms.GetHashCode():0))*397^(obj.Document_Total!=null?obj.Document_Total.GetHashCode():0))*397^(obj.Document_TotalWithoutTax!=null?obj.Document_TotalWithoutTax.GetHashCode():0))*397^(obj.Document_TrackingNumber!=null?obj.Document_TrackingNumber.GetHashCode():0))*397^(obj.Document_TransportDateTime!=null?obj.Document_TransportDateTime.GetHashCode():0))*397^(obj.Document_TransportedWeight!=null?obj.Document_TransportedWeight.GetHashCode():0))*397^(obj.Document_TransportReason!=null?obj.Document_TransportReason.GetHashCode():0))*397^(obj.Document_VatAmount!=null?obj.Document_VatAmount.GetHashCode():0))*397^(obj.Document_Warehouse!=null?obj.Document_Warehouse.GetHashCode():0))*397^(obj.Document_WithholdingTaxAmount!=null?obj.Document_WithholdingTaxAmount.GetHashCode():0))*397^(obj.Document_WithholdingTaxAmountB!=null?obj.Document_WithholdingTaxAmountB.GetHashCode():0))*397^(obj.Document_WithholdingTaxNameB!=null?obj.Document_WithholdingTaxNameB.GetHashCode():0))*397^(obj.Document_WithholdingTaxPerc!=null?obj.Document_WithholdingTaxPerc.GetHashCode():0))*397^(obj.Document_WithholdingTaxPerc2!=null?obj.Document_WithholdingTaxPerc2.GetHashCode():0);
        }
    }
}
