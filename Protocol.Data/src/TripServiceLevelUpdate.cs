/*
 * Carries a trip ID, a service level and a program in private fields that start empty. Each short
 * serialized property and its [JsonIgnore] long alias read and write the same field, so setting
 * either one changes both.
 */
using Newtonsoft.Json;

namespace Protocol.Data {
    public class TripServiceLevelUpdate {
        private string _tripId = "";
        private string _serviceLevel = "";
        private string _program = "";

        public string T { get { return _tripId; } set { _tripId = value; } }
        [JsonIgnore]
        public string TripId { get { return _tripId; } set { _tripId = value; } }


        public string S { get { return _serviceLevel; } set { _serviceLevel = value; } }
        [JsonIgnore]
        public string ServiceLevel { get { return _serviceLevel; } set { _serviceLevel = value; } }


        public string P { get { return _program; } set { _program = value; } }
        [JsonIgnore]
        public string Program { get { return _program; } set { _program = value; } }
    }
}
