/*
 * Names a driver and a date window from F to T. F defaults to DateTimeOffset.MinValue and T to
 * MaxValue, so a window left unset spans every representable date.
 */
using System;
using Newtonsoft.Json;

namespace Protocol.Data.Customers.Priority {
    public class PriorityDriverCommissionRange {
        public string D { get; set; } = "";
        public DateTimeOffset F { get; set; } = DateTimeOffset.MinValue;
        public DateTimeOffset T { get; set; } = DateTimeOffset.MaxValue;

        [JsonIgnore]
        public string Driver { get { return D; } set { D = value; } }

        [JsonIgnore]
        public DateTimeOffset FromDate { get { return F; } set { F = value; } }

        [JsonIgnore]
        public DateTimeOffset ToDate { get { return T; } set { T = value; } }
    }
}
