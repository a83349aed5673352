using System;

namespace Protocol.Data
{
    /// <summary>
    /// The fields of a trip that the server sends to the device.
    /// </summary>
    public class TripUpdate
    {
        public string TripId { get; set; } = "";
        public DateTimeOffset LastModified { get; set; }
        public STATUS Status1 { get; set; }
        public int Status3 { get; set; }
        public bool ReadByDriver { get; set; }

        public TripUpdate() { }

        public TripUpdate(TripUpdate t)
        {
            TripId = t.TripId;
            LastModified = t.LastModified;
            Status1 = t.Status1;
            Status3 = t.Status3;
            ReadByDriver = t.ReadByDriver;
        }
    }

    public class TripUpdateMessage
    {
    }

    public class TripUpdateStatus
    {
    }
}
