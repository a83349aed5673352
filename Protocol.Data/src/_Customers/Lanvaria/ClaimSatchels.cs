/*
 * Extends ClaimTrips with a signature and a POP string. SatchelIds exposes the inherited trip ID
 * list, so satchel IDs are stored in the base class's T.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data._Customers.Lanvaria {
    public class ClaimSatchels : ClaimTrips {
        public Signature S { get; set; } = new Signature();
        public string Po { get; set; } = "";

        [JsonIgnore]
        public List<string> SatchelIds { get { return TripIds; } set { TripIds = value; } }

        [JsonIgnore]
        public Signature Signature { get { return S; } set { S = value; } }

        [JsonIgnore]
        public string POP { get { return Po; } set { Po = value; } }
    }
}
