/*
 * Carries a customer code and a company in a ProgramData message. Only C and Co are serialized,
 * and CustomerCode and Company are ignored aliases for them.
 */
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class DeleteCustomerCompany : ProgramData
    {
        [JsonIgnore]
        public string CustomerCode { get { return C; } set { C = value; } }

        [JsonIgnore]
        public Company Company { get { return Co; } set { Co = value; } }

        public string C { get; set; } = "";
        /// <summary>
        /// Starts as a new Company, so Company is not null before it is assigned.
        /// </summary>
        public Company Co { get; set; } = new Company();

        public DeleteCustomerCompany(string programName) : base(programName)
        {
        }
    }
}
