/*
 * A Leg is itself a Step, so it inherits distance, duration and both endpoints. It adds an order
 * number in O and a list of finer steps in St, which starts empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data.Maps.Route {
    /// <summary>
    /// Represents a leg.
    /// </summary>
    public class Leg : Step {
        public int O { get; set; }
        public List<Step> St { get; set; } = new List<Step>();

        [JsonIgnore]
        public int Order { get { return O; } set { O = value; } }

        [JsonIgnore]
        public List<Step> Steps { get { return St; } set { St = value; } }
    }
}
