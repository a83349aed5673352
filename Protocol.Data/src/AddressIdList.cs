/*
 * A list of address id strings, built empty or filled from any sequence in its order.
 */
using System.Collections.Generic;

namespace Protocol.Data
{
    public class AddressIdList : List<string>
    {
        public AddressIdList()
        {

        }
        public AddressIdList(IEnumerable<string> list)
        {
            AddRange(list);
        }
    }
}
