/*
 * Describes one zone by name, abbreviation, sort index and numeric ID. Id keeps its full name when
 * serialized, while N, A and S back the long aliases. Both numbers default to 0.
 */
using Newtonsoft.Json;

namespace Protocol.Data {
    public class Zone {
        public string N { get; set; } = "";
        public string A { get; set; } = "";
        public int S { get; set; }
        public int Id { get; set; }

        [JsonIgnore]
        public string Name { get { return N; } set { N = value; } }

        [JsonIgnore]
        public string Abbreviation { get { return A; } set { A = value; } }

        [JsonIgnore]
        public int SortIndex { get { return S; } set { S = value; } }

        [JsonIgnore]
        public int ZoneId { get { return Id; } set { Id = value; } }
    }
}
