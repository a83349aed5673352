/*
 * Defines the serialized address record used across the protocol, plus an emptiness test on it.
 * Each short-named property is the stored value and the one Newtonsoft.Json writes, while a
 * matching descriptive property marked JsonIgnore reads and writes that same value, so code uses
 * readable names and the JSON keeps short keys. The copy constructor goes through the descriptive
 * names, and IsEmpty checks only the two street lines through them. Strings start as empty and the
 * two decimals as zero, so a freshly built instance has no null strings.
 */
using Newtonsoft.Json;
using System;

namespace Protocol.Data
{
    public static class Extensions
    {
        /// <summary>
        /// Returns true when both address lines are blank after trimming, so whitespace-only lines
        /// count as empty. For example, A1 = "  " with A2 = "" gives true, while A1 = "1 Main"
        /// gives false. City, postal code and every other field are ignored. Both lines must be
        /// non-null, because Trim is called on each before the check.
        /// </summary>
        public static bool IsEmpty (this Address address)
        {
            return string.IsNullOrEmpty(address.AddressLine1.Trim()) && string.IsNullOrEmpty(address.AddressLine2.Trim());
        }
    }
    // Do not change any abbreviations
    public class Address
    {
        /// <summary>
        /// Property names are the JSON keys, so renaming one changes the wire format; each is
        /// wrapped by a descriptive property further down.
        /// </summary>
        public string Si { get; set; } = "";
        public string B { get; set; } = "";
        public string Pb { get; set; } = "";
        public string S { get; set; } = "";
        public string A1 { get; set; } = "";
        public string A2 { get; set; } = "";
        public string V { get; set; } = "";
        public string C { get; set; } = "";
        public string R { get; set; } = "";
        public string Pc { get; set; } = "";
        public string Co { get; set; } = "";
        public string Cc { get; set; } = "";
        public string P { get; set; } = "";
        public string P1 { get; set; } = "";
        public string F { get; set; } = "";
        public string M { get; set; } = "";
        public string M1 { get; set; } = "";
        public string Cn { get; set; } = "";
        public string E { get; set; } = "";
        public string E1 { get; set; } = "";
        public string E2 { get; set; } = "";
        public string N { get; set; } = "";
        /// <summary>
        /// Lt and Lg have no initializer, so they start at 0 rather than empty like the string
        /// fields.
        /// </summary>
        public decimal Lt { get; set; }
        public decimal Lg { get; set; }
        public string Z { get; set; } = "";

        #region wrapped
        /// <summary>
        /// JsonIgnore keeps the descriptive names out of the JSON, so each value is written once,
        /// under its short key.
        /// </summary>
        [JsonIgnore]
        public string SecondaryId
        {
            get => Si;
            set => Si = value;
        }
        [JsonIgnore]
        public string Barcode
        {
            get => B;
            set => B = value;
        }
        [JsonIgnore]
        public string PostalBarcode
        {
            get => Pb;
            set => Pb = value;
        }
        [JsonIgnore]
        public string Suite
        {
            get => S;
            set => S = value;
        }
        [JsonIgnore]
        public string AddressLine1
        {
            get => A1;
            set => A1 = value;
        }
        [JsonIgnore]
        public string AddressLine2
        {
            get => A2;
            set => A2 = value;
        }
        [JsonIgnore]
        public string Vicinity
        {
            get => V;
            set => V = value;
        }
        [JsonIgnore]
        public string City
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public string Region
        {
            get => R;
            set => R = value;
        }
        [JsonIgnore]
        public string PostalCode
        {
            get => Pc;
            set => Pc = value;
        }
        [JsonIgnore]
        public string Country
        {
            get => Co;
            set => Co = value;
        }
        [JsonIgnore]
        public string CountryCode
        {
            get => Cc;
            set => Cc = value;
        }
        [JsonIgnore]
        public string Phone
        {
            get => P;
            set => P = value;
        }
        [JsonIgnore]
        public string Phone1
        {
            get => P1;
            set => P1 = value;
        }
        [JsonIgnore]
        public string Fax
        {
            get => F;
            set => F = value;
        }
        [JsonIgnore]
        public string Mobile
        {
            get => M;
            set => M = value;
        }
        [JsonIgnore]
        public string Mobile1
        {
            get => M1;
            set => M1 = value;
        }
        [JsonIgnore]
        public string ContactName
        {
            get => Cn;
            set => Cn = value;
        }
        [JsonIgnore]
        public string EmailAddress
        {
            get => E;
            set => E = value;
        }
        [JsonIgnore]
        public string EmailAddress1
        {
            get => E1;
            set => E1 = value;
        }
        [JsonIgnore]
        public string EmailAddress2
        {
            get => E2;
            set => E2 = value;
        }
        [JsonIgnore]
        public string Notes
        {
            get => N;
            set => N = value;
        }
        [JsonIgnore]
        public decimal Latitude
        {
            get => Lt;
            set => Lt = value;
        }
        [JsonIgnore]
        public decimal Longitude
        {
            get => Lg;
            set => Lg = value;
        }
        [JsonIgnore]
        public string ZoneName
        {
            get => Z;
            set => Z = value;
        }
        #endregion
        
        /// <summary>
        /// Leaves every property at its initializer default, which is what the derived classes'
        /// parameterless constructors build on.
        /// </summary>
        public Address()
        {

        }
        /// <summary>
        /// Copies all 25 values from a, which must not be null. A property added to the class has
        /// to be added here too, or copies will hold its default.
        /// </summary>
        public Address(Address a)
        {
            SecondaryId = a.SecondaryId;
            Barcode = a.Barcode;
            PostalBarcode = a.PostalBarcode;
            Suite = a.Suite;
            AddressLine1 = a.AddressLine1;
            AddressLine2 = a.AddressLine2;
            Vicinity = a.Vicinity;
            City = a.City;
            Region = a.Region;
            PostalCode = a.PostalCode;
            Country = a.Country;
            CountryCode = a.CountryCode;
            Phone = a.Phone;
            Phone1 = a.Phone1;
            Fax = a.Fax;
            Mobile = a.Mobile;
            Mobile1 = a.Mobile1;
            ContactName = a.ContactName;
            EmailAddress = a.EmailAddress;
            EmailAddress1 = a.EmailAddress1;
            EmailAddress2 = a.EmailAddress2;
            Notes = a.Notes;
            Latitude = a.Latitude;
            Longitude = a.Longitude;
            ZoneName = a.ZoneName;
        }
    }
}
