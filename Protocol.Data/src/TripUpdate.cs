using System;
using System.Collections.Generic;

namespace Protocol.Data
{
    /// <summary>
    /// A trip as the server sends it to the driver's device. Status1 is the trip's state on the
    /// device: NEW or SCHEDULED while it waits to be picked up, Delivery once it is on board.
    /// Addresses are lines separated by new lines.
    /// </summary>
    public class TripUpdate
    {
        public string TripId { get; set; } = "";
        public DateTimeOffset LastModified { get; set; }
        public STATUS Status1 { get; set; }
        public int Status3 { get; set; }
        public bool ReadByDriver { get; set; }
        public bool ReceivedByDevice { get; set; }
        public string Driver { get; set; } = "";
        public string AccountId { get; set; } = "";
        public string Reference { get; set; } = "";
        public string ServiceLevel { get; set; } = "";
        public string PackageType { get; set; } = "";
        public decimal Pieces { get; set; }
        public decimal Weight { get; set; }
        public DateTimeOffset CallTime { get; set; }
        public DateTimeOffset DueTime { get; set; }

        public string PickupCompany { get; set; } = "";
        public string PickupAddress { get; set; } = "";
        public string PickupContactName { get; set; } = "";
        public string PickupContactPhone { get; set; } = "";
        public string PickupNotes { get; set; } = "";
        public string PickupBarcode { get; set; } = "";
        public double PickupLatitude { get; set; }
        public double PickupLongitude { get; set; }

        public string DeliveryCompany { get; set; } = "";
        public string DeliveryAddress { get; set; } = "";
        public string DeliveryContactName { get; set; } = "";
        public string DeliveryContactPhone { get; set; } = "";
        public string DeliveryNotes { get; set; } = "";
        public string DeliveryBarcode { get; set; } = "";
        public double DeliveryLatitude { get; set; }
        public double DeliveryLongitude { get; set; }

        public List<TripItem> Items { get; set; } = new List<TripItem>();

        public TripUpdate() { }

        public TripUpdate(TripUpdate t)
        {
            foreach (var Property in typeof(TripUpdate).GetProperties())
                Property.SetValue(this, Property.GetValue(t));
            Items = new List<TripItem>(t.Items);
        }
    }

    /// <summary>
    /// A change to the driver's trips, fed to the device: the trip as it is now, or its removal.
    /// </summary>
    public class TripUpdateMessage
    {
        public Trip Trip { get; set; }
        public string RemovedTripId { get; set; } = "";
    }

    public class TripUpdateStatus
    {
    }
}
