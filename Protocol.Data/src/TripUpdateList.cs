/*
 * Batches TripUpdate records in the Trips property, which keeps its full name, next to the program
 * in Pg, aliased as Program.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data {
    public class TripUpdateList {
        public List<TripUpdate> Trips { get; set; } = new List<TripUpdate>();

        public string Pg { get; set; } = "";

        [JsonIgnore]
        public string Program { get { return Pg; } set { Pg = value; } }
    }
}
