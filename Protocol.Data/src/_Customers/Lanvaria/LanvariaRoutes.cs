using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data._Customers.Lanvaria {
    public class LanvariaRoute {
        public string P { get; set; } = "";
        public string O { get; set; } = "";
        public string R { get; set; } = "";
        public string I { get; set; } = "";

        [JsonIgnore]
        public string PostalCode { get { return P; } set { P = value; } }

        [JsonIgnore]
        public string Operation { get { return O; } set { O = value; } }

        [JsonIgnore]
        public string Region { get { return R; } set { R = value; } }

        [JsonIgnore]
        public string IdsRoute { get { return I; } set { I = value; } }
    }

    /// <summary>
    /// LanvariaRoutes derives from List, but travels as a JSON object: the LanvariaRoute rows
    /// under R, beside the program in P.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class LanvariaRoutes : List<LanvariaRoute> {
        [JsonProperty]
        public string P { get; set; } = "";
        [JsonProperty]
        public LanvariaRoute[] R { get { return ToArray(); } set { Clear(); AddRange(value); } }

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }

    /// <summary>
    /// Both delete types hold bare strings and travel as JSON objects: the strings under R or C,
    /// with the program kept in P.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class LanvariaDeleteRoutes : List<string> {
        [JsonProperty]
        public string P { get; set; } = "";
        [JsonProperty]
        public string[] R { get { return ToArray(); } set { Clear(); AddRange(value); } }

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class LanvariaDeletePostCodes : List<string> {
        [JsonProperty]
        public string P { get; set; } = "";
        [JsonProperty]
        public string[] C { get { return ToArray(); } set { Clear(); AddRange(value); } }

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }
}
