/*
 * Holds three 64-bit values named for the last account, trip and address updates, all zero when
 * new.
 */
using System;

namespace Protocol.Data
{
    public class Settings
    {
        public Int64                    LastAccountUpdate   { get; set; }
        public Int64                    LastTripUpdate      { get; set; }
        public Int64                    LastAddressUpdate   { get; set; }
    }
}
