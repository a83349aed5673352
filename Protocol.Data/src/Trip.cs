using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data {
    public class Trip : TripUpdate {
        /// <summary>
        /// Starts empty, so a Trip built from a TripUpdate carries no signatures.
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
        /// After the TripUpdate base constructor, LastModified, the signatures (into a list of the
        /// copy's own) and Ok are copied from t explicitly.
        /// </summary>
        public Trip( Trip t) : base( t ) { LastModified = t.LastModified; S = new List<Signature>( t.S ); O = t.O; }
        public Trip(TripUpdate t) : base( t ) {}
    }
}
