/*
 * Carries one crash report: the crash data, a time zone, an account and a user, stored under short
 * JSON keys that JsonIgnore'd descriptive properties read and write.
 */
using System;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class CrashReport
    {
        // Crash data
        public string C { get; set; } = "";

        // TimeZone
        public sbyte TSbyte { get; set; }

        // Account number
        public string A { get; set; } = "";

        // Account user number
        public string U { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public string CrashData
        {
            get => C;
            set => C = value;
        }
        /// <summary>
        /// TimeZone wraps TSbyte, a signed byte, so only values from -128 to 127 fit; its JSON key
        /// is TSbyte.
        /// </summary>
        [JsonIgnore]
        public sbyte TimeZone
        {
            get => TSbyte;
            set => TSbyte = value;
        }
        [JsonIgnore]
        public string Account
        {
            get => A;
            set => A = value;
        }
        [JsonIgnore]
        public string User
        {
            get => U;
            set => U = value;
        }
        #endregion
    }
}
