using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    /// <summary>
    /// Serializes as a plain JSON array of statuses, since it is itself a list.
    /// </summary>
    public class StatusRequest : List<STATUS>
    {
        public StatusRequest()
        {
        }
    }

    /// <summary>
    /// The list contents and the L and S keys travel together in JSON.
    /// </summary>
    public class StatusAndLocationAndServiceLevel : StatusRequest
    {
        public string L { get; set; } = "";
        public string S { get; set; } = "";

        [JsonIgnore]
        public string Location { get => L; set => L = value; }
        [JsonIgnore]
        public string ServiceLevel { get => S; set => S = value; }

        public StatusAndLocationAndServiceLevel()
        {
        }

        /// <summary>
        /// Statuses are appended in the given order; a null sequence throws.
        /// </summary>
        public StatusAndLocationAndServiceLevel(IEnumerable<STATUS> status, string location, string serviceLevel)
        {
            AddRange(status);
            Location = location;
            ServiceLevel = serviceLevel;
        }
    }
}
