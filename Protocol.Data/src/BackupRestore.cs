/*
 * Carries a backup or restore request under short JSON keys with JsonIgnore'd descriptive
 * wrappers, plus a plain list of backup names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class BackupRestore
    {
        // Name of backup file
        public string N { get; set; } = "";

        // Restore flag
        public bool R { get; set; }

        // Test database flag
        public bool T { get; set; } = true;






        #region wrapped
        [JsonIgnore]
        public string Name
        {
            get => N;
            set => N = value;
        }
        [JsonIgnore]
        public bool IsRestore
        {
            get => R;
            set => R = value;
        }
        /// <summary>
        /// T starts as true, so a new request targets the test database unless it is set to false.
        /// </summary>
        [JsonIgnore]
        public bool IsTestRestore
        {
            get => T;
            set => T = value;
        }
        #endregion
    }

    public class BackupList : List<string>
    {
        public BackupList(): base()
        {

        }
    }
}
