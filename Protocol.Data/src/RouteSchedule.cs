/*
 * Extends RouteSchedule with a program name and customer code for updates, and pairs a customer
 * code with an enable flag.
 */
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class RouteScheduleUpdate : RouteSchedule
    {
        public string ProgramName
        {
            get;
            set;
        } = "";

        public string CustomerCode
        {
            get;
            set;
        } = "";
    }

    public class EnableRouteForeCustomer
    {
        public bool Enable
        {
            get;
            set;
        }

        public string CustomerCode
        {
            get;
            set;
        } = "";
    }
}
