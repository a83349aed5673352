/*
 * Carries the inputs for one driver commission update: driver IDs, reference, sort order,
 * distance, date, service level, trip ID, the route travelled, flattened pickup and delivery
 * addresses and a formula text. Short names are serialized, and each [JsonIgnore] long name
 * aliases one. Strings start empty and the date starts at DateTimeOffset.MinValue.
 */
using Newtonsoft.Json;
using System;

namespace Protocol.Data.Customers.Priority {
    using Protocol.Data.Maps.Route;
    public class UpdateDriverCommission {
        public string A { get; set; } = ""; // driver account ID
        public string S { get; set; } = ""; // driver staff ID
        public string Re { get; set; } = "";
        /// <summary>
        /// O backs SortOrder and defaults to 0.
        /// </summary>
        public int O { get; set; }
        /// <summary>
        /// D is the decimal distance. Di further down is a different member that holds the delivery
        /// city.
        /// </summary>
        public decimal D { get; set; }
        public DateTimeOffset Da { get; set; } = DateTimeOffset.MinValue;
        public string Sl { get; set; } = "";

        public string T { get; set; } = "";     // the trip we're doing it for
        /// <summary>
        /// R starts as an empty Route, which is a list of Leg, so the Route alias is not null on a
        /// new instance.
        /// </summary>
        public Route R { get; set; } = new Route();
        /// <summary>
        /// The pickup address is split into company, street and city strings rather than the nested
        /// Address that PriorityDriverCommission uses. Dc, Ds and Di do the same for the delivery
        /// address.
        /// </summary>
        public string Pc { get; set; } = "";
        public string Ps { get; set; } = "";
        public string Pi { get; set; } = "";

        public string Dc { get; set; } = "";
        public string Ds { get; set; } = "";
        public string Di { get; set; } = "";

        public string F { get; set; } = "";

        [JsonIgnore]
        public string AccountId { get { return A; } set { A = value; } }

        [JsonIgnore]
        public string StaffId { get { return S; } set { S = value; } }

        [JsonIgnore]
        public string Reference { get { return Re; } set { Re = value; } }

        [JsonIgnore]
        public int SortOrder { get { return O; } set { O = value; } }

        [JsonIgnore]
        public decimal Distance { get { return D; } set { D = value; } }

        [JsonIgnore]
        public DateTimeOffset DateTime { get { return Da; } set { Da = value; } }

        [JsonIgnore]
        public string ServiceLevel { get { return Sl; } set { Sl = value; } }

        [JsonIgnore]
        public string TripId { get { return T; } set { T = value; } }

        [JsonIgnore]
        public Route Route { get { return R; } set { R = value; } }

        [JsonIgnore]
        public string PickupCompany { get { return Pc; } set { Pc = value; } }

        [JsonIgnore]
        public string PickupStreet { get { return Ps; } set { Ps = value; } }

        [JsonIgnore]
        public string PickupCity { get { return Pi; } set { Pi = value; } }

        [JsonIgnore]
        public string DeliveryCompany { get { return Dc; } set { Dc = value; } }

        [JsonIgnore]
        public string DeliveryStreet { get { return Ds; } set { Ds = value; } }

        [JsonIgnore]
        public string DeliveryCity { get { return Di; } set { Di = value; } }

        [JsonIgnore]
        public string Formula { get { return F; } set { F = value; } }
    }
}
