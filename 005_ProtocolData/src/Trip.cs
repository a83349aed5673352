using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data {
    public class Trip : TripUpdate {
        /// <summary>
        /// Starts empty, so a Trip built by either constructor carries no signatures.
        /// </summary>
        public List<Signature> S {
            get; set;
        } = new List<Signature>();

        public bool O { get; set; }

        [JsonIgnore]
        public bool Ok { get { return O; } set { O = value; } }

        [JsonIgnore]
        public List<Signature> Signatures { get { return S; } set { S = value; } }

        public Trip() { }
        /// <summary>
        /// The cast binds the TripUpdate base constructor. LastModified is then copied from t
        /// explicitly.
        /// </summary>
        public Trip( Trip t) : base( (TripUpdate)t) { LastModified = t.LastModified; }
        public Trip(TripUpdate t) : base( t ) {}
    }
}
