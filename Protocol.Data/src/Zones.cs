using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data {
    /// <summary>
    /// Zones derives from List of Zone, but travels as a JSON object: the zones under Z, beside
    /// the program name in P.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Zones : List<Zone> {
        [JsonProperty]
        public string P { get; set; } = "";
        [JsonProperty]
        public Zone[] Z { get { return ToArray(); } set { Clear(); AddRange(value); } }

        [JsonIgnore]
        public string ProgramName { get { return P; } set { P = value; } }
    }
}
