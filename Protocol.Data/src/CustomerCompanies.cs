/*
 * Pairs a customer code with its companies. Json.NET writes only the short properties C and Cu,
 * and the long-named properties read and write those same values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data
{
    public class CustomerCompanies
    {
        [JsonIgnore]
        public Companies Companies { get { return C; } set { C = value; } }
        public Companies C { get; set; } = new Companies();
        [JsonIgnore]
        public string CustomerCode { get { return Cu; } set { Cu = value; } }
        /// <summary>
        /// Starts as an empty string, so CustomerCode is never null unless assigned null.
        /// </summary>
        public string Cu { get; set; } = "";
    }

    public class CustomerCompaniesList : List<CustomerCompanies>
    {
    }
}
