/*
 * Holds one delivery made at a location: when it was made, by which driver, the coordinates, and
 * the barcodes delivered there with a count for each. All strings and the item list start
 * non-null.
 */
using System;
using System.Collections.Generic;

namespace Protocol.Data
{
    /// <summary>
    /// Barcodes counted and delivered together at one location.
    /// </summary>
    public class LocationDeliveries
    {
        public string Location { get; set; } = "";
        public DateTimeOffset DeliveryTime { get; set; }
        public string Driver { get; set; } = "";
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public List<LocationDeliveryItem> Items { get; set; } = new List<LocationDeliveryItem>();
    }

    public class LocationDeliveryItem
    {
        public string Barcode { get; set; } = "";
        public int Quantity { get; set; }
    }
}
