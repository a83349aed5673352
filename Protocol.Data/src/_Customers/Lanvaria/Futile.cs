/*
 * Groups a list of trip IDs for a program with one status, one reason text and one date. Short
 * names are serialized and the [JsonIgnore] long names alias them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Protocol.Data._Customers.Lanvaria {
    public class Futile {
        public string P { get; set; } = "";
        public List<string> T { get; set; } = new List<string>();
        /// <summary>
        /// S is set to STATUS.NEW explicitly, so a Futile whose Status is never assigned carries
        /// NEW.
        /// </summary>
        public STATUS S { get; set; } = STATUS.NEW;
        public string R { get; set; } = "";
        public DateTimeOffset D { get; set; } = DateTimeOffset.MinValue;

        [JsonIgnore]
        public string ProgramName { get { return P; } set { P = value; } }

        [JsonIgnore]
        public List<string> TripIds { get { return T; } set { T = value; } }

        [JsonIgnore]
        public STATUS Status { get { return S; } set { S = value; } }

        [JsonIgnore]
        public string Reason { get { return R; } set { R = value; } }

        [JsonIgnore]
        public DateTimeOffset DateTime { get { return D; } set { D = value; } }
    }
}
