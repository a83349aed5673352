using System;
using System.Collections.Generic;

namespace Protocol.Data
{
    public class GpsPoint
    {
        public DateTimeOffset LocalDateTime { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class GpsPoints : List<GpsPoint>
    {
    }

    public class GpsDriverDateRange
    {
    }
}
