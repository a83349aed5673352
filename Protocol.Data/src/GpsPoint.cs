/*
 * GPS data types. A point can test whether another lies within a radius, using the haversine
 * great-circle distance on a spherical Earth.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Data
{
    public class GpsPoint
    {
        public DateTimeOffset LocalDateTime { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        private const double EARTH_RADIUS_IN_METRES = 6371000;

        /// <summary>
        /// Whether the point lies within radius metres of this one, and its distance in metres
        /// (great-circle).
        /// </summary>
        public (bool Within, decimal Diff) WithinGeoLocationRadius(GpsPoint point, int radius)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            // The haversine term for the two points. Its square root, through asin, gives the
            // central angle.
            var A = Math.Pow(Math.Sin(Rad(point.Latitude - Latitude) / 2), 2)
                    + Math.Cos(Rad(Latitude)) * Math.Cos(Rad(point.Latitude)) * Math.Pow(Math.Sin(Rad(point.Longitude - Longitude) / 2), 2);
            var Distance = 2 * EARTH_RADIUS_IN_METRES * Math.Asin(Math.Sqrt(A));
            // A latitude step of 0.001° gives about 111.19 m, so Diff is 111 and a radius of 100
            // gives Within false. The test uses the unrounded distance.
            return (Distance <= radius, (decimal)Math.Round(Distance));
        }
    }

    public class GpsPoints : List<GpsPoint>
    {
    }

    public class GpsDriverDateRange
    {
    }
}
