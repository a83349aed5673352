/*
 * Builds a query from an AllZones flag, a zones string, a status band from Fs to Ts, a service
 * levels string and a count of seconds. Zones and service levels each travel as a single string
 * rather than a list.
 */
using Newtonsoft.Json;

namespace Protocol.Data._Customers.Lanvaria {
    public class LanvariaFindSince {
        public bool A { get; set; }

        public string Z { get; set; } = "";

        public STATUS Fs { get; set; }

        public STATUS Ts { get; set; }

        public string V { get; set; } = "";

        /// <summary>
        /// S is a long number of seconds that starts at 0. Fs and Ts have no initializer, so both
        /// start at STATUS's zero value.
        /// </summary>
        public long S { get; set; } = 0;

        [JsonIgnore]
        public bool AllZones { get { return A; } set { A = value; } }

        [JsonIgnore]
        public string Zones { get { return Z; } set { Z = value; } }

        [JsonIgnore]
        public STATUS FromStatus { get { return Fs; } set { Fs = value; } }

        [JsonIgnore]
        public STATUS ToStatus { get { return Ts; } set { Ts = value; } }

        [JsonIgnore]
        public string ServiceLevels { get { return V; } set { V = value; } }

        [JsonIgnore]
        public long SinceSeconds { get { return S; } set { S = value; } }
    }
}
