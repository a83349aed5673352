/*
 * Records one verification by a user for a single trip ID within a program, with the time and a
 * double latitude and longitude. T holds one string here, unlike the trip ID lists in ClaimTrips
 * and Satchel. D starts at DateTimeOffset.MinValue and both coordinates start at 0.
 */
using Newtonsoft.Json;
using System;

namespace Protocol.Data._Customers.Lanvaria {
    public class VerifySatchel {
        public string P { get; set; } = "";
        public string U { get; set; } = "";
        public string T { get; set; } = "";
        public DateTimeOffset D { get; set; } = DateTimeOffset.MinValue;
        public double La { get; set; }
        public double Lo { get; set; }

        [JsonIgnore]
        public string ProgramName { get { return P; } set { P = value; } }
        [JsonIgnore]
        public string UserName { get { return U; } set { U = value; } }
        [JsonIgnore]
        public string TripId { get { return T; } set { T = value; } }
        [JsonIgnore]
        public DateTimeOffset DateTime { get { return D; } set { D = value; } }
        [JsonIgnore]
        public double Latitude { get { return La; } set { La = value; } }
        [JsonIgnore]
        public double Longitude { get { return Lo; } set { Lo = value; } }
    }
}
