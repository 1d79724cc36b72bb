/*
 * Holds an immutable snapshot of one customer registry record: identifiers, person flag, names,
 * contact details, tax codes, address and optional coordinates. Every field is compared in Equals,
 * copied in Clone and mixed into GetHashCode, so a new field must be added in all three places and
 * in the constructor or equal records may hash differently. Nothing is validated, so any string
 * may be null.
 */
using System;
using ValvaRex.Enums.Model.ModelVariable;
using ValvaRex.Workflow.Exceptions;
using ValvaRex.Workflow.Infrastructure;
using Conditions;

namespace ValvaRex.Workflow.DocumentModel
{
    internal class RegistryCustomerValue : IRegistryCustomerValue
    {
        /// <summary>
        /// Multiplier applied to the running value before each field's hash is XORed in.
        /// </summary>
        private const int HashingBaseMultiplier = 7;

        /// <summary>
        /// Stores arguments as given; Guid.Empty, null strings and null coordinates are all
        /// accepted.
        /// </summary>
        public RegistryCustomerValue(Guid customer,
            Guid customerRevision,
            bool isPerson,
            string businessName,
            string firstName,
            string lastName,
            string fullName,
            string code,
            string phoneNumber,
            string faxNumber,
            string mobileNumber,
            string emailAddress,
            string webSite,
            string taxCode,
            string vatCode,
            string address,
            string zipCode,
            string city,
            string province,
            string country,
            double? latitude,
            double? longitude)
        {
            Customer = customer;
            CustomerRevision = customerRevision;
            IsPerson = isPerson;
            BusinessName = businessName;
            FirstName = firstName;
            LastName = lastName;
            FullName = fullName;
            Code = code;
            PhoneNumber = phoneNumber;
            FaxNumber = faxNumber;
            MobileNumber = mobileNumber;
            EmailAddress = emailAddress;
            WebSite = webSite;
            TaxCode = taxCode;
            VatCode = vatCode;
            Address = address;
            ZipCode = zipCode;
            City = city;
            Province = province;
            Country = country;
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Customer and CustomerRevision are value-type Guids, so an unset one reads as Guid.Empty
        /// rather than null.
        /// </summary>
        public Guid Customer { get; }
        public Guid CustomerRevision { get; }
        public bool IsPerson { get; }
        public string BusinessName { get; }
        public string FirstName { get; }
        public string LastName { get; }
        public string FullName { get; }
        public string Code { get; }
        public string PhoneNumber { get; }
        public string FaxNumber { get; }
        public string MobileNumber { get; }
        public string EmailAddress { get; }
        public string WebSite { get; }
        public string TaxCode { get; }
        public string VatCode { get; }
        public string Address { get; }
        public string ZipCode { get; }
        public string City { get; }
        public string Province { get; }
        public string Country { get; }
        /// <summary>
        /// Latitude and Longitude stay null when no coordinates were given; they take part in
        /// Equals and the hash like any other field.
        /// </summary>
        public double? Latitude { get; }
        public double? Longitude { get; }

        /// <summary>
        /// Returns false for null; otherwise true only if all twenty-two fields match, so two
        /// revisions of the same customer compare unequal.
        /// </summary>
        public bool Equals(IRegistryCustomerValue other)
        {
            if (other == null)
            {
                return false;
            }

            // Strings compare by ordinal content and null equals only null; Guids compare by
            // value; the nullable coordinates are equal when both are null or both hold equal
            // numbers.
            if (this.Address == other.Address &&
                this.Code == other.Code &&
                this.BusinessName == other.BusinessName &&
                this.City == other.City &&
                this.Country == other.Country &&
                this.Customer == other.Customer &&
                this.CustomerRevision == other.CustomerRevision &&
                this.EmailAddress == other.EmailAddress &&
                this.FaxNumber == other.FaxNumber &&
                this.FirstName == other.FirstName &&
                this.FullName == other.FullName &&
                this.IsPerson == other.IsPerson &&
                this.LastName == other.LastName &&
                this.Latitude == other.Latitude &&
                this.Longitude == other.Longitude &&
                this.MobileNumber == other.MobileNumber &&
                this.PhoneNumber == other.PhoneNumber &&
                this.Province == other.Province &&
                this.TaxCode == other.TaxCode &&
                this.VatCode == other.VatCode &&
                this.WebSite == other.WebSite &&
                this.ZipCode == other.ZipCode)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Any object not implementing IRegistryCustomerValue becomes null through the cast and
        /// compares unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            return Equals(other as IRegistryCustomerValue);
        }

        /// <summary>
        /// Chosen only when the left operand is typed RegistryCustomerValue; a comparison through
        /// two interface variables tests references.
        /// </summary>
        public static bool operator ==(RegistryCustomerValue a, IRegistryCustomerValue b)
        {
            //If both are null, return true.
            if (System.Object.ReferenceEquals(a, null) && b == null)
            {
                return true;
            }

            //If only one of them is null, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            //Otherwise, we make the comparison.
            return a.Equals(b);
        }

        public static bool operator !=(RegistryCustomerValue a, IRegistryCustomerValue b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Passes every field back in constructor order; because many parameters are strings, a
        /// reordering here would still compile and silently swap fields.
        /// </summary>
        public IRegistryCustomerValue Clone()
        {
            return new RegistryCustomerValue(this.Customer, this.CustomerRevision, this.IsPerson, this.BusinessName, this.FirstName, this.LastName, this.FullName, this.Code, this.PhoneNumber, this.FaxNumber, this.MobileNumber, this.EmailAddress, this.WebSite, this.TaxCode, this.VatCode, this.Address, this.ZipCode, this.City, this.Province, this.Country, this.Latitude, this.Longitude);
        }

        public override int GetHashCode()
        {
            // Fields are folded in the same order Equals lists them, starting from Address: each
            // step is running value times 7 XOR the next field's hash, with null strings and null
            // coordinates contributing 0. For example Address hash a and Code hash c give a*7 ^ c
            // before BusinessName is added. Overflow wraps in the default unchecked context.
            // String hashes may vary between processes on runtimes that randomize them, so the
            // result suits only in-memory use.
            return (((((((((((((((((((((this.Address != null ? this.Address.GetHashCode() : 0) * HashingBaseMultiplier ^ (this.Code != null ? this.Code.GetHashCode() : 0))
                * HashingBaseMultiplier ^ (this.BusinessName != null ? this.BusinessName.GetHashCode() : 0))
                * HashingBaseMultiplier ^ (this.City != null ? this.City.GetHashCode() : 0))
                * HashingBaseMultiplier ^ (this.Country != null ? this.Country.GetHashCode() : 0))
                * HashingBaseMultiplier ^ this.Customer.GetHashCode())
                * HashingBaseMultiplier ^ this.CustomerRevision.GetHashCode())
                * HashingBaseMultiplier ^ (this.EmailAddress != null ? this.EmailAddress.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.FaxNumber != null ? this.FaxNumber.GetHashCode() : 0))
                * HashingBaseMultiplier ^ (this.FirstName != null ? this.FirstName.GetHashCode() : 0))
                * HashingBaseMultiplier ^ (this.FullName != null ? this.FullName.GetHashCode() : 0))
                * HashingBaseMultiplier ^ this.IsPerson.GetHashCode())
                * HashingBaseMultiplier ^ (this.LastName != null ? this.LastName.GetHashCode() : 0))
                * HashingBaseMultiplier ^ (this.Latitude == null ? 0 : this.Latitude.GetHashCode()))
                * HashingBaseMultiplier ^ (this.Longitude == null ? 0 : this.Longitude.GetHashCode()))
                * HashingBaseMultiplier ^ (this.MobileNumber != null ? this.MobileNumber.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.PhoneNumber != null ? this.PhoneNumber.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.Province != null ? this.Province.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.TaxCode != null ? this.TaxCode.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.VatCode != null ? this.VatCode.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.WebSite != null ? this.WebSite.GetHashCode()
                : 0)) * HashingBaseMultiplier ^ (this.ZipCode != null ? this.ZipCode.GetHashCode() : 0);
        }
    }
}
