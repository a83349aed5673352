/*
 * Holds the customer-account request and list types. AddUpdateCustomer and AddCustomerCompany
 * derive from ProgramData and can only be built with a program name, while the code lists are
 * plain List types. Values travel under short JSON keys that JsonIgnore'd descriptive properties
 * read and write.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class AddUpdateCustomer : ProgramData
    {
        // Only admin can change customer name, user name and password
        public string C { get; set; } = "";
        public string S { get; set; } = "";
        public string U { get; set; } = "";
        public string P { get; set; } = "";
        public Company Co { get; set; } = new Company();
        public Company Bc { get; set; } = new Company();
        /// <summary>
        /// Unlike AddUpdatePrimaryCompany, this request holds a Companies collection in Cs instead
        /// of a single shipping company. Co, Bc and Cs all start as new instances.
        /// </summary>
        public Companies Cs { get; set; } = new Companies();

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
        public Companies Companies
        {
            get => Cs;
            set => Cs = value;
        }
        #endregion

        /// <summary>
        /// This is the only constructor; the program name goes to ProgramData.
        /// </summary>
        public AddUpdateCustomer(string programName) : base(programName) { }
    }
    public class CustomerCodeList: List<string> 
    {

        public CustomerCodeList () { }
        /// <summary>
        /// Copies the items of cList in order. cList must not be null, since AddRange is called on
        /// it.
        /// </summary>
        public CustomerCodeList(IEnumerable<string> cList)
        {
            AddRange(cList);
        }
    }
    /// <summary>
    /// Pairs a customer code with a company name; the name is stored under N, not Cn.
    /// </summary>
    public class CustomerCodeCompanyName
    {
        public string C { get; set; } = "";
        public string N { get; set; } = "";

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
            get => N;
            set => N = value;
        }
        #endregion
    }
    public class CustomerCodeCompanyNameList : List<CustomerCodeCompanyName>
    {
        public CustomerCodeCompanyNameList() : base() { }
    }
    public class AddCustomerCompany: ProgramData
    {
        public string C { get; set; } = "";
        public Company Co { get; set; } = new Company();

        #region wrapped
        [JsonIgnore]
        public string CustomerCode
        {
            get => C;
            set => C = value;
        }
        [JsonIgnore]
        public Company Company
        {
            get => Co;
            set => Co = value;
        }
        #endregion
        
        /// <summary>
        /// Requires a program name, which is passed on to ProgramData; C and Co keep their defaults
        /// of an empty string and a new Company.
        /// </summary>
        public AddCustomerCompany(string programName ): base(programName) { }
    }
}
