using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data {
    /// <summary>
    /// Zones derives from List of Zone, so it serialises as a JSON array.
    /// </summary>
    public class Zones : List<Zone> {
        public string P { get; set; } = "";

        [JsonIgnore]
        public string ProgramName { get { return P; } set { P = value; } }
    }
}
