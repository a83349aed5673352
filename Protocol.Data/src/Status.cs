using System;

namespace Protocol.Data
{
    /// <summary>
    /// UNSET..UNKNOWN are indexed by value in TripExtensions. The device statuses follow: every
    /// pickup status sorts below UNDELIVERABLE and every delivery status at or above it.
    /// </summary>
    public enum STATUS : sbyte
    {
        UNSET,
        NEW,
        ACTIVE,
        DISPATCHED,
        PICKED_UP,
        DELIVERED,
        VERIFIED,
        POSTED,
        INVOICED,
        SCHEDULED,
        FINALISED,
        DELETED,
        LIMBO,
        UNKNOWN,
        TripWillPickupSoon,
        UNDELIVERABLE,
        UNPICKUPABLE,
        Delivery,
        WITHDRAWN,
        FUTILE,
        Processed
    }

    [Flags]
    public enum STATUS1
    {
        UNSET = 0,
        CLAIMED = 1,
        UNDELIVERED = 2,
        WAS_DELETED = 4,
        NoPublish = 8
    }

    public enum STATUS2
    {
        UNSET
    }

    /// <summary>
    /// The older status code set.
    /// </summary>
    public enum IDS1_STATUS
    {
        UNSET,
        NEW,
        ACTIVE,
        DISPATCHED,
        PICKED_UP,
        DELIVERED,
        VERIFIED,
        POSTED,
        DELETED,
        SCHEDULED,
        UNDELIVERED
    }

    /// <summary>
    /// SUNDAY..SATURDAY match System.DayOfWeek.
    /// </summary>
    public enum DAY_OF_WEEK : short
    {
        SUNDAY,
        MONDAY,
        TUESDAY,
        WEDNESDAY,
        THURSDAY,
        FRIDAY,
        SATURDAY,
        ALL_DAYS
    }
}
