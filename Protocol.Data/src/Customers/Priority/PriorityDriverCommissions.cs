/*
 * A named list of PriorityDriverCommission rows, which Newtonsoft writes as a plain JSON array.
 */
using System.Collections.Generic;

namespace Protocol.Data.Customers.Priority {
    public class PriorityDriverCommissions : List<PriorityDriverCommission> {
    }
}
