/*
 * Holds the company and customer-account data contracts. CompanyBase extends Address, so its short
 * keys sit in the same JSON object as every Address key, and Company and CompanyUpdate layer
 * further keys on top; CompanyAddress is a separate branch with a plainly named CompanyNumber.
 * Lookup results, detail pairs, primary-company requests and replies, and address-group types are
 * standalone classes, each storing values under short keys that JsonIgnore'd descriptive
 * properties read and write. Because derived keys share one JSON object with their base, each key
 * in a subclass must stay distinct from inherited names, as the Cn1 and C1 choices below show.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class CompanyNameList : List<string>
    {
        public CompanyNameList() : base()
        {

        }
    }
    public class CompanyBase : Address
    {
        /// <summary>
        /// Address already uses Cn for ContactName, so the company name is stored as Cn1 to keep
        /// the two keys separate in the serialized object.
        /// </summary>
        public string Cn1 { get; set; } = "";
        public string L { get; set; } = "";
        /// <summary>
        /// En starts as true, so a newly built company is enabled unless it is set otherwise.
        /// </summary>
        public bool En { get; set; } = true;

        #region wrapped
        [JsonIgnore]
        public string CompanyName
        {
            get => Cn1;
            set => Cn1 = value;
        }
        [JsonIgnore]
        public string LocationBarcode
        {
            get => L;
            set => L = value;
        }
        [JsonIgnore]
        public bool Enabled
        {
            get => En;
            set => En = value;
        }
        #endregion

        public CompanyBase() : base()
        {

        }
        /// <summary>
        /// Copies every Address value from address through the Address copy constructor; Cn1, L and
        /// En keep their defaults of empty, empty and true.
        /// </summary>
        public CompanyBase(Address address) : base(address) { }
    }
    public class Company : CompanyBase
    {
        /// <summary>
        /// Cu, U and Ps add to the keys inherited from CompanyBase and Address. Cu is a string
        /// here, unlike the int company number in CompaniesWithinAddressGroup.
        /// </summary>
        public string Cu { get; set; } = "";
        public string U { get; set; } = "";
        public string Ps { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public string CompanyNumber
        {
            get => Cu;
            set => Cu = value;
        }
        [JsonIgnore]
        public string UserName
        {
            get => U;
            set => U = value;
        }
        [JsonIgnore]
        public string Password
        {
            get => Ps;
            set => Ps = value;
        }
        #endregion
        public Company() : base()
        {

        }
        public Company(Address address): base(address) { }
    }
    /// <summary>
    /// Adds only Pg on top of Company and has no constructor taking an Address, so address values
    /// must be set one by one.
    /// </summary>
    public class CompanyUpdate : Company
    {
        public string Pg { get; set; } = "";

        #region
        [JsonIgnore]
        public string ProgramName
        {
            get => Pg;
            set => Pg = value;
        }
        #endregion
        public CompanyUpdate() : base()
        {

        }
    }
    public class CompanyAddress : CompanyBase
    {
        /// <summary>
        /// CompanyNumber has no short alias, so its JSON key is the full name. This class derives
        /// from CompanyBase, not Company, so it does not collide with Company's CompanyNumber
        /// wrapper.
        /// </summary>
        public string CompanyNumber { get; set; } = "";
        public CompanyAddress() : base()
        {

        }
    }
    /// <summary>
    /// D starts as an empty string, which under the rule on D reads as not found until a lookup
    /// fills it.
    /// </summary>
    public class CompanyByAccountAndCompanyName
    {
        // This is the primary account of the company
        public string C { get; set; } = "";
        public string Cn { get; set; } = "";

        // display company name. null, there is a partial match. empty - not found
        public string D { get; set; } = "";
        public string L { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public string CustomerCode
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public string CompanyName
        {
            get => Cn;
            set => Cn = value;
        }
        [JsonIgnore]
        public string DisplayCompanyName
        {
            get => D;
            set => D = value;
        }
        [JsonIgnore]
        public string LocationBarcode
        {
            get => L;
            set => L = value;
        }
        #endregion
        public CompanyByAccountAndCompanyName() : base()
        {

        }
        /// <summary>
        /// Copies CompanyName, CustomerCode and LocationBarcode only; DisplayCompanyName is left at
        /// its empty default.
        /// </summary>
        public CompanyByAccountAndCompanyName(CompanyByAccountAndCompanyName c)
        {
            CompanyName = c.CompanyName;
            CustomerCode = c.CustomerCode;
            LocationBarcode = c.LocationBarcode;
        }
    }
    /// <summary>
    /// Adds a found flag, an enabled flag defaulting to true and a flat address. City is stored as
    /// C1 because the base class already uses C for CustomerCode.
    /// </summary>
    public class CompanyByAccountSummary : CompanyByAccountAndCompanyName
    {
        public bool F { get; set; }
        public bool E { get; set; } = true;
        public string S { get; set; } = "";
        public string A1 { get; set; } = "";
        public string A2 { get; set; } = "";
        public string C1 { get; set; } = "";
        public string R { get; set; } = "";
        public string P { get; set; } = "";
        public string Cc { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public bool Found
        {
            get => F;
            set => F = value;
        }
        [JsonIgnore]
        public bool Enabled
        {
            get => E;
            set => E = value;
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
        public string City
        {
            get => C1;
            set => C1 = value;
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
            get => P;
            set => P = value;
        }
        [JsonIgnore]
        public string CountryCode
        {
            get => Cc;
            set => Cc = value;
        }
        #endregion
        public CompanyByAccountSummary() : base()
        {

        }
        /// <summary>
        /// Runs the base copy first, then copies Found and the address fields; Enabled is not
        /// copied and stays at its default of true.
        /// </summary>
        public CompanyByAccountSummary(CompanyByAccountSummary c): base(c)
        {
            Found = c.Found;
            Suite = c.Suite;
            AddressLine1 = c.AddressLine1;
            AddressLine2 = c.AddressLine2;
            City = c.City;
            Region = c.Region;
            PostalCode = c.PostalCode;
            CountryCode = c.CountryCode;
        }
    }

    public class CompanySummaryList : List<CompanyByAccountSummary>
    {
        public CompanySummaryList() : base()
        {

        }
    }
    /// <summary>
    /// Both parts start as new instances, so Company and Address are non-null unless a caller
    /// assigns null.
    /// </summary>
    public class CompanyDetail
    {
        public Company C { get; set; } = new Company();
        public CompanyAddress A { get; set; } = new CompanyAddress();

        #region wrapped
        [JsonIgnore]
        public Company Company
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public CompanyAddress Address
        {
            get => A;
            set => A = value;
        }
        #endregion
    }

    public class CompanyDetailList: List<CompanyDetail>
    {
        public CompanyDetailList() : base()
        {

        }
    }
    // This data container is needed to create a primary company and save it in the database.
    // This data is returned to the client in this case
    public class AddUpdatePrimaryCompany : ProgramData
    {
        // Only admin can change customer name, user name and password that are null in this case
        public string C { get; set; } = "";
        public string S { get; set; } = "";
        public string U { get; set; } = "";
        public string P { get; set; } = "";
        /// <summary>
        /// Co, Bc and Sc start as new Company instances, so all three parts are present even when
        /// only some are filled.
        /// </summary>
        public Company Co { get; set; } = new Company();
        public Company Bc { get; set; } = new Company();
        public Company Sc { get; set; } = new Company();

        #region wrapped
        [JsonIgnore]
        public string CustomerCode
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public string SuggestedLoginCode
        {
            get => S;
            set => S = value;
        }
        [JsonIgnore]
        public string UserName
        {
            get => U;
            set => U = value;
        }
        [JsonIgnore]
        public string Password
        {
            get => P;
            set => P = value;
        }
        [JsonIgnore]
        public Company Company
        {
            get => Co;
            set => Co = value;
        }
        [JsonIgnore]
        public Company BillingCompany
        {
            get => Bc;
            set => Bc = value;
        }
        [JsonIgnore]
        public Company ShippingCompany
        {
            get => Sc;
            set => Sc = value;
        }
        #endregion

        /// <summary>
        /// This is the only constructor, so every instance must be given a program name, which is
        /// passed on to ProgramData.
        /// </summary>
        public AddUpdatePrimaryCompany(string programName): base(programName) { }
    }
    /// <summary>
    /// A reply shape with the same fields as AddUpdatePrimaryCompany plus O; here S is wrapped as
    /// LoginCode rather than SuggestedLoginCode.
    /// </summary>
    public class PrimaryCompany
    {
        public bool O { get; set; }
        public string C { get; set; } = "";
        public string S { get; set; } = "";
        public string U { get; set; } = "";
        public string P { get; set; } = "";
        public Company Co { get; set; } = new Company();
        public Company Bc { get; set; } = new Company();
        public Company Sc { get; set; } = new Company();

        #region wrapped
        /// <summary>
        /// Ok and Found both wrap O, so setting Found = true also makes Ok true, and the reverse.
        /// </summary>
        [JsonIgnore]
        public bool Ok
        {
            get => O;
            set => O = value;
        }
        [JsonIgnore]
        public bool Found
        {
            get => O;
            set => O = value;
        }
        [JsonIgnore]
        public string CustomerCode
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public string LoginCode
        {
            get => S;
            set => S = value;
        }
        [JsonIgnore]
        public string UserName
        {
            get => U;
            set => U = value;
        }
        [JsonIgnore]
        public string Password
        {
            get => P;
            set => P = value;
        }
        [JsonIgnore]
        public Company Company
        {
            get => Co;
            set => Co = value;
        }
        [JsonIgnore]
        public Company BillingCompany
        {
            get => Bc;
            set => Bc = value;
        }
        [JsonIgnore]
        public Company ShippingCompany
        {
            get => Sc;
            set => Sc = value;
        }
        #endregion
    }
    // This data is used for splitting and merging companies
    public class CompanyAddressGroup
    {
        /// <summary>
        /// N is an int group number and D is its text; nothing here keeps group numbers unique.
        /// </summary>
        public int N { get; set; }
        public string D { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public int GroupNumber
        {
            get => N;
            set => N = value;
        }
        [JsonIgnore]
        public string Description
        {
            get => D;
            set => D = value;
        }
        #endregion
    }

    /// <summary>
    /// A list of plain ints, not CompanyAddressGroup objects; CompanyAddressGroups below holds the
    /// full records.
    /// </summary>
    public class CompanyAddressGroupList : List<int>
    {
        public CompanyAddressGroupList(): base() { }
    }
    public class CompanyAddressGroups : List<CompanyAddressGroup>
    {
        public CompanyAddressGroups(): base() { }
    }
    public class CompanyAddressGroupEntry
    {
        /// <summary>
        /// Ties one company, by name, to a group number G.
        /// </summary>
        public int G { get; set; }
        public string C { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public int GroupNumber
        {
            get => G;
            set => G = value;
        }
        [JsonIgnore]
        public string CompanyName
        {
            get => C;
            set => C = value;
        }
        #endregion
    }
    public class CompaniesWithinAddressGroup
    {
        /// <summary>
        /// C is an int here, unlike the string company number on Company. L starts as an empty
        /// list, so Companies is never null unless it is reassigned.
        /// </summary>
        public int C { get; set; }
        public string D { get; set; } = "";
        public List<string> L { get; set; } = new List<string>();

        #region wrapped
        [JsonIgnore]
        public int CompanyNumber
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public string Description
        {
            get => D;
            set => D = value;
        }
        [JsonIgnore]
        public List<string> Companies
        {
            get => L;
            set => L = value;
        }
        #endregion
    }
    /// <summary>
    /// A plain list of CompaniesWithinAddressGroup in insertion order.
    /// </summary>
    public class CompaniesWithinAddressGroups: List<CompaniesWithinAddressGroup>
    {
        public CompaniesWithinAddressGroups() :base () { }
    }
}
