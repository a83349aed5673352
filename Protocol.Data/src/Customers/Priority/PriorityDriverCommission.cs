/*
 * Describes one driver commission row: a delivery address, a date, the trip and reference,
 * distance, commission amount, service level, manifest name, leg number and an error text. Only
 * the short-named properties are serialized, and the [JsonIgnore] long names alias them.
 * PriorityDriverCommissions groups these rows into a list.
 */
using System;
using Newtonsoft.Json;

namespace Protocol.Data.Customers.Priority {
    public class PriorityDriverCommission {
        public class Address {
            public string C { get; set; } = "";
            public string S { get; set; } = "";
            public string I { get; set; } = "";

            [JsonIgnore]
            public string CompanyName { get { return C; } set { C = value; } }

            [JsonIgnore]
            public string Street { get { return S; } set { S = value; } }

            [JsonIgnore]
            public string City { get { return I; } set { I = value; } }
        }

        /// <summary>
        /// De starts as a fresh Address, so DeliveryAddress is not null on a new instance unless it
        /// is set to null.
        /// </summary>
        public Address De { get; set; } = new Address();
        /// <summary>
        /// DateTimeOffset cannot be null, so DateTimeOffset.MinValue is the value a row keeps until
        /// a date is set.
        /// </summary>
        public DateTimeOffset Da { get; set; } = DateTimeOffset.MinValue;
        public string T { get; set; } = "";
        public string Re { get; set; } = "";
        /// <summary>
        /// Di (distance) and C (commission) are decimals that default to 0, and neither has a range
        /// check.
        /// </summary>
        public decimal Di { get; set; }
        public decimal C { get; set; }
        public string Sl { get; set; } = "";
        public string M { get; set; } = "";
        /// <summary>
        /// L backs LegNumber and defaults to 0.
        /// </summary>
        public int L { get; set; }
        public string E { get; set; } = "";

        [JsonIgnore]
        public Address DeliveryAddress { get { return De; } set { De = value; } }

        [JsonIgnore]
        public DateTimeOffset DateTime { get { return Da; } set { Da = value; } }

        [JsonIgnore]
        public string TripId { get { return T; } set { T = value; } }

        [JsonIgnore]
        public string Reference { get { return Re; } set { Re = value; } }

        [JsonIgnore]
        public decimal Distance { get { return Di; } set { Di = value; } }

        [JsonIgnore]
        public decimal Commission { get { return C; } set { C = value; } }

        [JsonIgnore]
        public string ServiceLevel { get { return Sl; } set { Sl = value; } }

        [JsonIgnore]
        public string ManifestName { get { return M; } set { M = value; } }

        [JsonIgnore]
        public int LegNumber { get { return L; } set { L = value; } }

        [JsonIgnore]
        public string Error { get { return E; } set { E = value; } }
    }
}
