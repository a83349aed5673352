/*
 * Holds one routing step: a decimal distance and duration, start and end Points, and an
 * instruction string. Both points start as new Point instances at 0,0 and the instruction starts
 * empty. Leg inherits all of these members.
 */
using Newtonsoft.Json;

namespace Protocol.Data.Maps.Route {
    /// <summary>
    /// Represents a step.
    /// W/ abbreviated property names.
    /// </summary>
    public class Step {
        public decimal Di { get; set; }
        public decimal Du { get; set; }
        public Point S { get; set; } = new Point();
        public Point E { get; set; } = new Point();
        public string I { get; set; } = "";

        [JsonIgnore]
        public decimal Distance { get { return Di; } set { Di = value; } }

        [JsonIgnore]
        public decimal Duration { get { return Du; } set { Du = value; } }

        [JsonIgnore]
        public Point StartLocation { get { return S; } set { S = value; } }

        [JsonIgnore]
        public Point EndLocation { get { return E; } set { E = value; } }

        [JsonIgnore]
        public string HtmlInstructions { get { return I; } set { I = value; } }
    }
}
