/*
 * Customer registry record: customer and revision Guids, an IsPerson flag with business and
 * personal name fields, a code, contact details, tax and VAT codes, a postal address and nullable
 * coordinates. It does not extend IItemValue, so it declares its own Clone; equality is only
 * against other customer values.
 */
using System;

namespace ValvaRex.Workflow.DocumentModel
{
    internal interface IRegistryCustomerValue : IEquatable<IRegistryCustomerValue>
    {
        Guid Customer { get; }
        Guid CustomerRevision { get; }
        bool IsPerson { get; }
        string BusinessName { get; }
        string FirstName { get; }
        string LastName { get; }
        string FullName { get; }
        string Code { get; }
        string PhoneNumber { get; }
        string FaxNumber { get; }
        string MobileNumber { get; }
        string EmailAddress { get; }
        string WebSite { get; }
        string TaxCode { get; }
        string VatCode { get; }
        string Address { get; }
        string ZipCode { get; }
        string City { get; }
        string Province { get; }
        string Country { get; }
        double? Latitude { get; }
        double? Longitude { get; }

        IRegistryCustomerValue Clone();
    }
}
