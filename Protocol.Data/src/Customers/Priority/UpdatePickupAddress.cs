/*
 * Adds a trip ID in T and a program name in P0 to the members inherited from Company. Both start
 * empty and have [JsonIgnore] aliases.
 */
using Newtonsoft.Json;

namespace Protocol.Data.Customers.Priority {
    public class UpdatePickupAddress : Company {
        public string T { get; set; } = "";
        public string P0 { get; set; } = "";

        [JsonIgnore]
        public string TripId { get { return T; } set { T = value; } }

        [JsonIgnore]
        public string ProgramName { get { return P0; } set { P0 = value; } }
    }
}
