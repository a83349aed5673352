/*
 * Defines a staff lookup request as a PreFetch with nothing added, and a staff summary kept under
 * short JSON keys with [JsonIgnore] aliases, plus a list of such summaries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data
{
    public class StaffLookup : PreFetch
    {
    }

    public class StaffLookupSummary
    {
        [JsonIgnore]
        public string StaffId
        {
            get
            {
                return S;
            }
            set
            {
                S = value;
            }
        }

        [JsonIgnore]
        public string FirstName
        {
            get
            {
                return F;
            }
            set
            {
                F = value;
            }
        }

        [JsonIgnore]
        public string LastName
        {
            get
            {
                return L;
            }
            set
            {
                L = value;
            }
        }

        [JsonIgnore]
        public string AddressLine1
        {
            get
            {
                return A;
            }
            set
            {
                A = value;
            }
        }

        /// <summary>
        /// Built on each read from FirstName, a space and LastName, with no setter, and never
        /// serialized; an empty last name leaves a trailing space, and two empty names give a
        /// single space.
        /// </summary>
        [JsonIgnore]
        public string FullName
        {
            get
            {
                return FirstName + " " + LastName;
            }
        }

        public string S { get; set; } = "";
        public string F { get; set; } = "";
        public string L { get; set; } = "";
        public string A { get; set; } = "";
    }

    public class StaffLookupSummaryList : List<StaffLookupSummary>
    {
    }
}
