/*
 * Requests one trip by the ID in T. The S flag, aliased as Signatures, defaults to false.
 */
using Newtonsoft.Json;

namespace Protocol.Data {
    public class GetTrip {
        public string T { get; set; } = "";

        public bool S { get; set; }

        [JsonIgnore]
        public string TripId { get { return T; } set { T = value; } }

        [JsonIgnore]
        public bool Signatures { get { return S; } set { S = value; } }
    }
}
