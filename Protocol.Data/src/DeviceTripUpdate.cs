/*
 * Holds one trip update sent from a device, such as status, position, pieces, weight, notes,
 * signature and proof of pickup or delivery. Each value is stored in a short-named property that
 * Newtonsoft.Json writes as the JSON key. Each short property has a long-named [JsonIgnore] alias
 * that reads and writes the same value. Code can use the readable names while the wire format
 * keeps only the short keys.
 */
using System;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class DeviceTripUpdate
    {
        public string Pg { get; set; } = ""; // Program
        /// <summary>
        /// A new update starts at STATUS.NEW, while St1 has no initializer and so starts at its
        /// enum's zero value.
        /// </summary>
        public STATUS St { get; set; } = STATUS.NEW;
        public STATUS1 St1 { get; set; }
        public string T { get; set; } = "";
        /// <summary>
        /// Starts at DateTimeOffset.MinValue, so an update whose time is never assigned carries the
        /// minimum value rather than the current time.
        /// </summary>
        public DateTimeOffset Ut { get; set; } = DateTimeOffset.MinValue; // Update Time
        public double Ulat { get; set; } // Update Latitude
        public double Ulng { get; set; } // Update Longitude
        public decimal P { get; set; } // Pieces
        public decimal W { get; set; } // Weight
        public string Pn { get; set; } = ""; // Pickup notes
        public string Dn { get; set; } = ""; // Delivery notes
        public string Bn { get; set; } = ""; // Billing notes
        public string U { get; set; } = ""; // Undeliverable notes
        /// <summary>
        /// Each instance gets its own Signature object, so updates never share one unless a caller
        /// assigns the same object to both.
        /// </summary>
        public Signature S { get; set; } = new Signature();
        public string R { get; set; } = ""; // Reference
        public string Pd { get; set; } = ""; // Proof of Pickup / Delivery

        /// <summary>
        /// Every alias is ignored by the serializer, so each value appears under one key only.
        /// Renaming a short property changes the JSON format even though the alias name stays the
        /// same.
        /// </summary>
        [JsonIgnore]
        public string Program { get => Pg; set => Pg = value; }
        [JsonIgnore]
        public STATUS Status { get => St; set => St = value; }
        [JsonIgnore]
        public STATUS1 Status1 { get => St1; set => St1 = value; }
        [JsonIgnore]
        public string TripId { get => T; set => T = value; }
        [JsonIgnore]
        public DateTimeOffset UpdateTime { get => Ut; set => Ut = value; }
        [JsonIgnore]
        public double UpdateLatitude { get => Ulat; set => Ulat = value; }
        [JsonIgnore]
        public double UpdateLongitude { get => Ulng; set => Ulng = value; }
        [JsonIgnore]
        public decimal Pieces { get => P; set => P = value; }
        [JsonIgnore]
        public decimal Weight { get => W; set => W = value; }
        [JsonIgnore]
        public string PickupNotes { get => Pn; set => Pn = value; }
        [JsonIgnore]
        public string DeliveryNotes { get => Dn; set => Dn = value; }
        [JsonIgnore]
        public string BillingNotes { get => Bn; set => Bn = value; }
        [JsonIgnore]
        public string UndeliverableNotes { get => U; set => U = value; }
        [JsonIgnore]
        public Signature Signature { get => S; set => S = value; }
        [JsonIgnore]
        public string Reference { get => R; set => R = value; }
        [JsonIgnore]
        public string PopPod { get => Pd; set => Pd = value; }

        /// <summary>
        /// Takes only the program name and stores it in Pg through the alias. Every other member
        /// keeps its initializer value until a caller sets it.
        /// </summary>
        public DeviceTripUpdate(string program)
        {
            Program = program;
        }
    }
}
