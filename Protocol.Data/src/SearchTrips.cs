/*
 * Defines trip search parameters. The base class holds a status band and a trip ID, and
 * SearchTrips adds switches for matching by reference, trip ID, pickup time or delivery time, a
 * flag to include charges, a date range and text filters. Every flag defaults to false and every
 * string to empty.
 */
using System;
using Newtonsoft.Json;

namespace Protocol.Data {
    /// <summary>
    /// basically: all bookings from FromDate to ToDate where StartStatus &lt;= trip's status &lt;= EndStatus
    /// </summary>
    public class SearchTripsByStatus {
        /// <summary>
        /// Neither STATUS member has an initializer, so both start at the enum's zero value.
        /// </summary>
        public STATUS StartStatus { get; set; }

        public STATUS EndStatus { get; set; }

        public string TripId { get; set; } = "";
    }

    public class SearchTrips : SearchTripsByStatus {
        public bool ByReference { get; set; } = false;

        public bool ByTripId { get; set; } = false;

        public bool IncludeCharges { get; set; } = false;

        public bool ByPUTime { get; set; } = false;

        public bool ByDelTime { get; set; } = false;

        /// <summary>
        /// FromDate and ToDate are each read from DateTimeOffset.Now when the object is built, so
        /// an unset range covers only that moment.
        /// </summary>
        public DateTimeOffset FromDate { get; set; } = DateTimeOffset.Now;

        public DateTimeOffset ToDate { get; set; } = DateTimeOffset.Now;

        public string Reference { get; set; } = "";

        public string CompanyCode { get; set; } = "";

        public string SelectedCompanyPUAddressName { get; set; } = "";

        public string SelectedCompanyDelAddressName { get; set; } = "";

        public string PackageType { get; set; } = "";

        public string ServiceLevel { get; set; } = "";

        public string UniqueUserId { get; set; } = "";
    }
}
