/*
 * Converts between the single IDS1_STATUS code and the STATUS/STATUS1 pair. FromIds1Status turns a
 * code into a pair; deleted and undelivered codes are carried by a STATUS1 flag rather than by
 * STATUS alone, and the int overload casts first and then reuses it. ToIds1Status goes the other
 * way: it checks STATUS first and consults the STATUS1 flags only when STATUS found no case that
 * returns. The two directions are not exact inverses. For example, FINALISED and VERIFIED both
 * become VERIFIED, and IDS1 DELETED becomes (LIMBO, WAS_DELETED), which converts back to DELETED.
 */
namespace Protocol.Data
{
    public static class StatusExtensions
    {
        public static (STATUS, STATUS1) FromIds1Status(this IDS1_STATUS status)
        {
            switch (status)
            {
                case IDS1_STATUS.UNSET:
                    return (STATUS.UNSET, STATUS1.UNSET);
                case IDS1_STATUS.NEW:
                    return (STATUS.NEW, STATUS1.UNSET);
                case IDS1_STATUS.ACTIVE:
                    return (STATUS.ACTIVE, STATUS1.UNSET);
                case IDS1_STATUS.DISPATCHED:
                    return (STATUS.DISPATCHED, STATUS1.UNSET);
                case IDS1_STATUS.PICKED_UP:
                    return (STATUS.PICKED_UP, STATUS1.UNSET);
                case IDS1_STATUS.DELIVERED:
                    return (STATUS.DELIVERED, STATUS1.UNSET);
                case IDS1_STATUS.VERIFIED:
                    return (STATUS.VERIFIED, STATUS1.UNSET);
                case IDS1_STATUS.POSTED:
                    return (STATUS.POSTED, STATUS1.UNSET);
                // A deleted code becomes LIMBO with the WAS_DELETED flag, not STATUS.DELETED.
                case IDS1_STATUS.DELETED:
                    return (STATUS.LIMBO, STATUS1.WAS_DELETED);
                case IDS1_STATUS.SCHEDULED:
                    return (STATUS.SCHEDULED, STATUS1.UNSET);
                // An undelivered code counts as DELIVERED, with the UNDELIVERED flag marking the
                // failed delivery.
                case IDS1_STATUS.UNDELIVERED:
                    return (STATUS.DELIVERED, STATUS1.UNDELIVERED);
                // Any value outside the named cases lands here, including an out-of-range number
                // passed through the int overload.
                default:
                    return (STATUS.UNKNOWN, STATUS1.UNSET);
            }
        }

        public static (STATUS, STATUS1) FromIds1Status(this int status)
        {
            // The cast does not check the number; for example, an int with no matching IDS1_STATUS
            // member falls to the default case and yields (UNKNOWN, UNSET).
            return ((IDS1_STATUS)status).FromIds1Status();
        }

        public static IDS1_STATUS ToIds1Status(this STATUS status, STATUS1 status1)
        {
            switch (status)
            {
                case STATUS.NEW:
                    return IDS1_STATUS.NEW;
                case STATUS.ACTIVE:
                    return IDS1_STATUS.ACTIVE;
                case STATUS.DISPATCHED:
                    return IDS1_STATUS.DISPATCHED;
                case STATUS.PICKED_UP:
                    return IDS1_STATUS.PICKED_UP;
                case STATUS.DELIVERED:
                    return IDS1_STATUS.DELIVERED;
                case STATUS.POSTED:
                    return IDS1_STATUS.POSTED;
                case STATUS.LIMBO:
                    // LIMBO maps to DELETED only when the WAS_DELETED bit is set; otherwise break
                    // drops through to the flag test below.
                    if ((status1 & STATUS1.WAS_DELETED) != 0)
                    {
                        return IDS1_STATUS.DELETED;
                    }
                    break;
                case STATUS.DELETED:
                    return IDS1_STATUS.DELETED;
                case STATUS.SCHEDULED:
                    return IDS1_STATUS.SCHEDULED;
                case STATUS.VERIFIED:
                    return IDS1_STATUS.VERIFIED;
                // FINALISED has no IDS1 code of its own and is reported as VERIFIED.
                case STATUS.FINALISED:
                    return IDS1_STATUS.VERIFIED;
            }
            // Reached only by LIMBO without WAS_DELETED and by STATUS values with no case here,
            // such as UNSET, INVOICED or UNKNOWN. For example, (UNSET, UNDELIVERED) gives
            // UNDELIVERED, while (INVOICED, UNSET) gives UNSET.
            if ((status1 & STATUS1.UNDELIVERED) != 0)
            {
                return IDS1_STATUS.UNDELIVERED;
            }
            return IDS1_STATUS.UNSET;
        }

        public static IDS1_STATUS ToIds1Status(this STATUS status)
        {
            // With no flags, LIMBO and any STATUS without its own case convert to UNSET.
            return status.ToIds1Status(STATUS1.UNSET);
        }
    }
}
