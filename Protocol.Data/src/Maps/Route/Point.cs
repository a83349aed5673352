using Newtonsoft.Json;

namespace Protocol.Data.Maps.Route {
    /// <summary>
    /// Represents a point.
    /// W/ abbreviated property names.
    /// </summary>
    public class Point {
        /// <summary>
        /// Coordinates are decimal here, while the Lanvaria types use double. Both default to 0.
        /// </summary>
        public decimal La { get; set; }

        public decimal Lo { get; set; }
        
        [JsonIgnore]
        public decimal Latitude { get { return La; } set { La = value; } }

        [JsonIgnore]
        public decimal Longitude { get { return Lo; } set { Lo = value; } }
    }
}
