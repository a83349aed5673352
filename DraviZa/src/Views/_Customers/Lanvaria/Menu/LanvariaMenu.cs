/*
 * Maps each Lanvaria page, by a string key, to a Program entry that records the page type to show
 * and whether that page is the default.
 */
using System.Collections.Generic;
using static DraviZa.Applications;

namespace DraviZa.Views._Customers.Lanvaria.Menu
{
    public static class LanvariaMenu
    {
        /// <summary>
        /// These values are the dictionary keys, so changing one also changes the key that its
        /// Program is stored under.
        /// </summary>
        private const string RETURNS  = "LanvariaReturns";
        private const string KIOSK  = "LanvariaKiosk";
        private const string CLAIMS = "LanvariaClaims";

        /// <summary>
        /// Keys are resource names; Returns is the only program marked as the default.
        /// </summary>
        public static Dictionary<string, Program> Programs = new Dictionary<string, Program>
        {
            { RETURNS, new Program { PageType = typeof(Returns), Default = true } },
            { CLAIMS, new Program { PageType = typeof(DriverClaims), Default = false } },
            { KIOSK, new Program { PageType = typeof(Kiosk.Kiosk), Default = false } },
        };
    }
}
