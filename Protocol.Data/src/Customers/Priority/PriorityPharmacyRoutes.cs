/*
 * Pairs a pharmacy and location code with its route names, and PriorityDeviceRoutes is a plain
 * list of these. LocationCode has no initializer, so it starts null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data.Customers.Priority {
    public class PriorityPharmacyRoutes {
        public string LocationCode { get; set; }
        public string Pharmacy { get; set; } = "";
        public List<string> RouteNames { get; set; } = new List<string>();
    }

    public class PriorityDeviceRoutes : List<PriorityPharmacyRoutes> { }
}
