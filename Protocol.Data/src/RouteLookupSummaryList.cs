/*
 * Names a list of RouteSchedule items as its own type, adding nothing.
 */
using System.Collections.Generic;

namespace Protocol.Data
{
    public class RouteLookupSummaryList : List<RouteSchedule>
    {
    }
}
