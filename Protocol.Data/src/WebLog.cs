/*
 * Defines log records and a log search query. WebLog holds a program, message, timestamp and
 * carrier ID. WebLogSearch filters by carrier, log type, a time window and a search string. Short
 * names are serialized and the [JsonIgnore] long names alias them.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data {
    public class WebLog {
        public string P { get; set; } = "";
        public string M { get; set; } = "";
        /// <summary>
        /// D starts at DateTimeOffset.MinValue until a log time is set.
        /// </summary>
        public DateTimeOffset D { get; set; } = DateTimeOffset.MinValue;
        public string C { get; set; } = "";

        [JsonIgnore]
        public string CarrierId { get { return C; } set { C = value; } }

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }

        [JsonIgnore]
        public string Message { get { return M; } set { M = value; } }

        [JsonIgnore]
        public DateTimeOffset LogDateTime { get { return D; } set { D = value; } }
    }

    /// <summary>
    /// WebLogList and WebLogCarrierList add nothing to List of string and are written as plain JSON
    /// arrays.
    /// </summary>
    public class WebLogList : List<string> {}

    public class WebLogCarrierList : List<string> {}

    public class WebLogSearch {
        public string C { get; set; } = "";
        public string Lt { get; set; } = "";
        /// <summary>
        /// F defaults to DateTimeOffset.MinValue and T to MaxValue, so a search whose window is
        /// never set covers every representable time.
        /// </summary>
        public DateTimeOffset F { get; set; } = DateTimeOffset.MinValue;
        public DateTimeOffset T { get; set; } = DateTimeOffset.MaxValue;
        public string S { get; set; } = "";

        [JsonIgnore]
        public string CarrierId { get { return C; } set { C = value; } }

        [JsonIgnore]
        public string LogType { get { return Lt; } set { Lt = value; } }

        [JsonIgnore]
        public DateTimeOffset FromDateTime { get { return F; } set { F = value; } }

        [JsonIgnore]
        public DateTimeOffset ToDateTime { get { return T; } set { T = value; } }

        [JsonIgnore]
        public string SearchString { get { return S; } set { S = value; } }
    }
}
