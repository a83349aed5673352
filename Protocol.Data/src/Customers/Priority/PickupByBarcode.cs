/*
 * Holds a pickup request made of an account, driver, service level, route, program and a list of
 * trip IDs. Newtonsoft serializes the short-named properties, and each [JsonIgnore] long name
 * reads and writes the same value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data.Customers.Priority {
    public class PickupByBarcode {
        public string A { get; set; } = "";
        public string D { get; set; } = "";
        public string S { get; set; } = "";
        public string R { get; set; } = "";
        /// <summary>
        /// L starts as an empty list. TripIds returns this same instance, so adding an ID through
        /// either name changes what is serialized.
        /// </summary>
        public List<string> L { get; set; } = new List<string>();
        public string P { get; set; } = "";

        [JsonIgnore]
        public string AccountId { get { return A; } set { A = value; } }

        [JsonIgnore]
        public string Driver { get { return D; } set { D = value; } }

        [JsonIgnore]
        public string ServiceLevel { get { return S; } set { S = value; } }

        [JsonIgnore]
        public string Route { get { return R; } set { R = value; } }

        [JsonIgnore]
        public List<string> TripIds { get { return L; } set { L = value; } }

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }
}
