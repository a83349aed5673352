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
    /// LanvariaRoutes derives from List, so it serialises as a JSON array of LanvariaRoute rows.
    /// </summary>
    public class LanvariaRoutes : List<LanvariaRoute> {
        public string P { get; set; } = "";

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }

    /// <summary>
    /// Both delete types hold bare strings, with the program kept in P.
    /// </summary>
    public class LanvariaDeleteRoutes : List<string> {
        public string P { get; set; } = "";

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }

    public class LanvariaDeletePostCodes : List<string> {
        public string P { get; set; } = "";

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }
}
