/*
 * A Route is a list of Leg values, which Newtonsoft writes as a plain JSON array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data.Maps.Route {
    public class Route : List<Leg> {
    }
}
