/*
 * Holds Trip objects as a list, built empty or from a sequence.
 */
using System.Collections.Generic;

namespace Protocol.Data
{
    public class TripList : List<Trip>
    {
        public TripList() { }
        
        /// <summary>
        /// A null sequence makes AddRange throw ArgumentNullException.
        /// </summary>
        public TripList(IEnumerable<Trip> trips) => AddRange(trips);
    }
}
