/*
 * Converts STATUS values to display text and back, and names STATUS1 flag combinations. Both
 * directions use StatusAsStringArray indexed by the enum's numeric value. Every STATUS's number
 * must therefore equal its position in that array, and StatusAsArray lists the statuses in the
 * same order.
 */
using System;

namespace Protocol.Data
{
    public static class TripExtensions
    {
        public static readonly STATUS[] StatusAsArray = new STATUS[] {
            STATUS.UNSET, STATUS.NEW, STATUS.ACTIVE, STATUS.DISPATCHED, STATUS.PICKED_UP, STATUS.DELIVERED, STATUS.VERIFIED,
            STATUS.POSTED, STATUS.INVOICED, STATUS.SCHEDULED, STATUS.FINALISED, STATUS.DELETED, STATUS.LIMBO, STATUS.UNKNOWN };

        public static readonly string[] StatusAsStringArray = new string[] {
            "UNSET", "NEW", "ACTIVE", "DISPATCHED", "PICKED UP", "DELIVERED", "VERIFIED",
            "POSTED", "INVOICED", "SCHEDULED", "FINALISED", "DELETED", "LIMBO", "UNKNOWN" };

        public static string AsString(this STATUS status)
        {
            // Values outside UNSET..UNKNOWN are shown as UNKNOWN, so the array index stays within
            // its 14 entries.
            if (status < STATUS.UNSET || status > STATUS.UNKNOWN) status = STATUS.UNKNOWN;
            return StatusAsStringArray[(sbyte)status];
        }

        public static STATUS AsStatus(this string txt)
        {
            // Trimming and upper-casing let " picked up" match "PICKED UP". The enum-style
            // spelling "PICKED_UP" matches nothing and returns UNKNOWN. A null string throws here.
            txt = txt.Trim().ToUpper();
            // The loop stops at LIMBO, so "UNKNOWN" and any unmatched text both reach the final
            // return.
            for (STATUS itemStatus = STATUS.UNSET; itemStatus <= STATUS.LIMBO; itemStatus++)
            {
                if (StatusAsStringArray[(sbyte)itemStatus] == txt)
                    return (itemStatus);
            }
            return STATUS.UNKNOWN;
        }

        public static string AsString(this STATUS1 status)
        {
            switch (status)
            {
                case STATUS1.UNSET:
                    return "UNSET";
                case STATUS1.CLAIMED:
                    return "CLAIMED";
                case STATUS1.UNDELIVERED:
                    return "UNDELIVERED";
                // Only these four exact combinations have names. Any other bit, such as
                // WAS_DELETED, gives "UNKNOWN".
                case STATUS1.UNDELIVERED | STATUS1.CLAIMED:
                    return "UNDELIVERED CLAIM";
            }
            return "UNKNOWN";
        }
    }
}
