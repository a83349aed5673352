/*
 * Gives two shapes for trip IDs paired with a program name. TripIdListAndProgram keeps the IDs in
 * its T member, while TripIdList is itself a list of strings that carries the program in P.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

// returned when we ask for client's trip IDs

namespace Protocol.Data {
    public class TripIdListAndProgram {
        public List<string> T { get; set; } = new List<string>();
        public string P { get; set; } = "";

        [JsonIgnore]
        public List<string> TripIds { get { return T; } set { T = value; } }

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }
    }

    public class TripIdList : List<string> {
        public string P { get; set; } = "";

        [JsonIgnore]
        public string Program { get { return P; } set { P = value; } }

        public TripIdList() { }

        /// <summary>
        /// Copies the supplied IDs into this list in enumeration order. Passing null makes AddRange
        /// throw ArgumentNullException.
        /// </summary>
        public TripIdList(IEnumerable< string> tripIds) : base() {
            this.AddRange( tripIds );
        }

        /// <summary>
        /// Chains to the list constructor, so the IDs are added before Program is assigned.
        /// </summary>
        public TripIdList(string program, IEnumerable<string> tripIds) : this( tripIds ) {
            Program = program;
        }
    }
}
