/*
 * Records a claim of trips by a user: program, user name, trip IDs, cage, claim time and a double
 * latitude and longitude. Short names are serialized, and each [JsonIgnore] long name aliases one.
 * ClaimSatchels builds on this class.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Protocol.Data._Customers.Lanvaria {
    public class ClaimTrips {
        public string P { get; set; } = "";
        public string U { get; set; } = "";
        public List<string> T { get; set; } = new List<string>();
        public string C { get; set; } = "";
        /// <summary>
        /// Ct starts at DateTimeOffset.MinValue and La and Lo start at 0, so a claim that is never
        /// filled in reads as MinValue at coordinates 0,0.
        /// </summary>
        public DateTimeOffset Ct { get; set; } = DateTimeOffset.MinValue;
        public double La { get; set; }
        public double Lo { get; set; }

        [JsonIgnore]
        public string ProgramName { get { return P; } set { P = value; } }

        [JsonIgnore]
        public string UserName { get { return U; } set { U = value; } }

        [JsonIgnore]
        public List<string> TripIds { get { return T; } set { T = value; } }

        [JsonIgnore]
        public string Cage { get { return C; } set { C = value; } }

        [JsonIgnore]
        public DateTimeOffset ClaimTime { get { return Ct; } set { Ct = value; } }

        [JsonIgnore]
        public double Latitude { get { return La; } set { La = value; } }

        [JsonIgnore]
        public double Longitude { get { return Lo; } set { Lo = value; } }
    }
}
