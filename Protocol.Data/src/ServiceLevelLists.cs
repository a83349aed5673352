/*
 * Names a list of service-level names and a list of full ServiceLevel records.
 */
using System.Collections.Generic;

namespace Protocol.Data
{
    public class ServiceLevelList : List<string>
    {
    }

    public class ServiceLevelListDetailed : List<ServiceLevel>
    {
    }
}
