using System.Collections.Generic;

namespace Protocol.Data
{
    // Request and response types of back-office actions that the device does not call.
    public class ChargeTokens { }
    public class GetChargeTokens { }
    public class CompanyByAccountAndCompanyNameList { }
    public class CustomerLookupSummaryList { }
    public class Distances { }
    public class DistancesAndAddresses { }
    public class DriverLog { }
    public class EvaluateFormula { }
    public class FormulaResult { }
    public class FormulaVariables { }
    /// <summary>
    /// The keys of the licensed libraries the device uses, for production and for testing.
    /// </summary>
    public class LicenceKeys
    {
        public string Dynamsoft { get; set; } = "";
        public string DynamsoftTesting { get; set; } = "";
    }
    public class Log { }
    public class LogLookup { }
    public class MapApiKeys { }
    public class Notes { }
    public class PackageType { }
    public class PackageTypeList : List<PackageType> { }
    public class Rate { }
    public class RateMatrixItems { }
    public class RateResult { }
    public class ResellerCustomerCompanyLookup { }
    public class Route { }
    public class RouteAndCompanyAddresses { }
    public class RouteCompanyList { }
    public class RouteCompanySummaryList { }
    public class RouteLookup { }
    public class RouteManifest { }
    public class RouteManifestRequest { }
    public class RouteOptimisationCompanyAddresses { }
    public class RouteUpdate { }
}
