/*
 * Carries a customer code, a company and a global-update flag in a ProgramData message. Only the
 * short properties G, C and Co are serialized, and the long-named properties alias them.
 */
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class UpdateCustomerCompany : ProgramData
    {
        [JsonIgnore]
        public string CustomerCode { get { return C; } set { C = value; } }

        [JsonIgnore]
        public Company Company { get { return Co; } set { Co = value; } }

        /// <summary>
        /// Serialized form of GlobalUpdate, false unless set.
        /// </summary>
        public bool G { get; set; }
        [JsonIgnore]
        public bool GlobalUpdate { get { return G; } set { G = value; } }

        public string C { get; set; } = "";
        public Company Co { get; set; } = new Company();

        public UpdateCustomerCompany(string programName) : base(programName)
        {
        }
    }
}
