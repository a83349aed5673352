/*
 * Groups route schedules by customer: each CustomerRoutesSchedule holds a device flag, a customer
 * code and its schedules, each schedule carries its own route summaries, and a list type collects
 * many customers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data
{
    public class RouteScheduleAndRoutes : RouteSchedule
    {
        public List<RouteSummary>
            RouteSummary = new List<RouteSummary>();
    }

    public class CustomerRoutesSchedule
    {
        public bool EnableRoutesForDevice
        {
            get;
            set;
        }

        public string CustomerCode
        {
            get;
            set;
        } = "";

        public List<RouteScheduleAndRoutes>
            ScheduleAndRoutes = new List<RouteScheduleAndRoutes>();
    }
    public class CustomerRoutesScheduleList : List<CustomerRoutesSchedule>
    {
    }
}
