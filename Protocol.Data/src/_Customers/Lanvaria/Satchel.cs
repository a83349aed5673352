/*
 * Describes one satchel: its program, ID and driver, the trip IDs and TripPackage items it holds,
 * the pickup time and position, a POP string and a signature. Short names are serialized, and each
 * [JsonIgnore] long name aliases one of them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Protocol.Data._Customers.Lanvaria {
    public class Satchel {
        public string P { get; set; } = "";
        public string S { get; set; } = "";
        public string D { get; set; } = "";
        public List<string> T { get; set; } = new List<string>();
        /// <summary>
        /// Pa starts as an empty list and Si as a new Signature, so Packages and Signature are not
        /// null on a fresh instance.
        /// </summary>
        public List<TripPackage> Pa { get; set; } = new List<TripPackage>();
        /// <summary>
        /// Pu stays at DateTimeOffset.MinValue until a pickup time is set.
        /// </summary>
        public DateTimeOffset Pu { get; set; } = DateTimeOffset.MinValue;
        /// <summary>
        /// PLa and Plo are serialized with exactly this casing, so renaming either one changes the
        /// JSON keys. Both are doubles that start at 0.
        /// </summary>
        public double PLa { get; set; }
        public double Plo { get; set; }
        public string Po { get; set; } = "";
        public Signature Si { get; set; } = new Signature();

        [JsonIgnore]
        public string ProgramName { get { return P; } set { P = value; } }
        [JsonIgnore]
        public string SatchelId { get { return S; } set { S = value; } }
        [JsonIgnore]
        public string Driver { get { return D; } set { D = value; } }
        [JsonIgnore]
        public List<string> TripIds { get { return T; } set { T = value; } }
        [JsonIgnore]
        public List<TripPackage> Packages { get { return Pa; } set { Pa = value; } }
        [JsonIgnore]
        public DateTimeOffset PickupTime { get { return Pu; } set { Pu = value; } }
        [JsonIgnore]
        public double PickupLatitude { get { return PLa; } set { PLa = value; } }
        [JsonIgnore]
        public double PickupLongitude { get { return Plo; } set { Plo = value; } }
        [JsonIgnore]
        public string POP { get { return Po; } set { Po = value; } }
        [JsonIgnore]
        public Signature Signature { get { return Si; } set { Si = value; } }
    }
}
