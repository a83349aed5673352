/*
 * Builds requests that select trips by status. StatusRequest is a plain list of STATUS values. Its
 * subclass adds a location and a service level, and exposes the list's contents as St for
 * serialization.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class StatusRequest : List<STATUS>
    {
        public StatusRequest()
        {
        }
    }

    /// <summary>
    /// Travels as a JSON object: the statuses under St, beside the L and S keys.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class StatusAndLocationAndServiceLevel : StatusRequest
    {
        [JsonProperty]
        public string L { get; set; } = "";
        [JsonProperty]
        public string S { get; set; } = "";
        /// <summary>
        /// The getter returns a fresh array copy, so changing that array leaves the list unchanged.
        /// The setter clears the list and refills it, so assigning null throws from AddRange.
        /// </summary>
        [JsonProperty]
        public STATUS[] St { get => ToArray(); set { Clear(); AddRange(value); } }

        [JsonIgnore]
        public string Location { get => L; set => L = value; }
        [JsonIgnore]
        public string ServiceLevel { get => S; set => S = value; }

        public StatusAndLocationAndServiceLevel()
        {
        }

        public StatusAndLocationAndServiceLevel(IEnumerable<STATUS> status, string location, string serviceLevel)
        {
            // Statuses are appended in enumeration order; duplicates are kept.
            AddRange(status);
            Location = location;
            ServiceLevel = serviceLevel;
        }
    }
}
