using System;
using System.Collections.Generic;
using System.Linq;
using DraviZa.Views;
using DraviZa.Views.BlankPage;
using DraviZa.Views._Customers.Lanvaria.Menu;
using DraviZa.Views._Customers.Priority.Menu;
using DraviZa.Views._Standard.Menu;

namespace DraviZa.Modifications
{
    /// <summary>
    /// The signed-in carrier and driver, and the programs that the carrier's menu offers.
    /// </summary>
    public static class Users
    {
        public static string CarrierId { get; set; } = "";
        public static string UserName { get; set; } = "";

        /// <summary>
        /// The carriers with a folder of their own under Views/_Customers.
        /// </summary>
        private static readonly string[] ModifiedCarriers = { "Lanvaria", "Priority" };

        public static bool HasCarrierModifications => ModifiedCarriers.Contains(CarrierId.Trim(), StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The carrier's program table; every table holds SignIn and BlankPage. Carriers without
        /// modifications get the Standard menu, Lanvaria and Priority their own menus.
        /// </summary>
        public static Dictionary<string, Applications.Program> Programs => HasCarrierModifications
            ? new(CarrierId.Trim().Equals("Priority", StringComparison.OrdinalIgnoreCase) ? PriorityMenu.Programs : LanvariaMenu.Programs)
            {
                { Applications.SIGN_IN, new Applications.Program { PageType = typeof(SignIn) } },
                { Applications.BLANK_PAGE, new Applications.Program { PageType = typeof(BlankPage) } },
            }
            : StandardMenu.Programs;
    }
}
