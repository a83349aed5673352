/*
 * Registers the Priority menu programs under fixed keys, each naming the page type it opens, with
 * the barcode pickup page flagged as the default.
 */
using System.Collections.Generic;
using Globals;
using Newtonsoft.Json;
using XamlViewModel.Xamarin;
using Xamarin.Forms;
using ZXing;
using Client = AzureRemoteService.Azure;

namespace DraviZa.Views._Customers.Priority.Menu
{
    public static class PriorityMenu
    {
        private const string PICKUP_BY_BARCODE      = "PriorityPickupByBarcode";
        private const string DELIVERIES             = "PriorityDeliveries";

        /// <summary>
        /// Keys must be unique, because the collection initializer throws on a duplicate key.
        /// </summary>
        public static Dictionary<string, Applications.Program> Programs = new Dictionary<string, Applications.Program>
        {
            { PICKUP_BY_BARCODE,    new Applications.Program { PageType = typeof(PickupByBarcode), Default = true } },
            { DELIVERIES,           new Applications.Program { PageType = typeof(Deliveries) } },
        };
    }
}
