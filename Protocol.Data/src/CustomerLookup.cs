/*
 * Adds a by-account-number flag to a PreFetch request and a boolean option to a
 * CompanyByAccountSummary.
 */
namespace Protocol.Data
{
    public class CustomerLookup : PreFetch
    {
        public bool ByAccountNumber { get; set; }

    }
    public class CustomerLookupSummary : CompanyByAccountSummary
    {
        public bool BoolOption1 { get; set; }
    }
}
