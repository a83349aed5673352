/*
 * Data classes passed to and from the server, most of them empty. ProgramData keeps only the name
 * given to its constructor, and SignOut holds a time split into hours, minutes and seconds.
 */
using System.Collections.Generic;

namespace Protocol.Data
{
    public class ProgramData
    {
        public string ProgramName { get; set; } = "";

        public ProgramData(string programName)
        {
            ProgramName = programName;
        }
    }

    public class PreFetch
    {
    }

    public class RouteSchedule
    {
    }

    public class RouteSummary
    {
    }

    public class Companies : List<Company>
    {
    }

    public class Role
    {
    }

    public class Roles : List<Role>
    {
    }

    public class RoleRename
    {
    }

    public class DeleteRoles
    {
    }

    public class Inventory
    {
        public Inventory() { }
        /// <summary>
        /// Copies nothing, since Inventory has no state to copy.
        /// </summary>
        public Inventory(Inventory inv) { }
    }

    public class InventoryList : List<Inventory>
    {
    }

    public class InventoryBarcode
    {
    }

    public class SignOut
    {
        public uint Hours { get; set; }
        public byte Minutes { get; set; }
        public byte Seconds { get; set; }
    }
}
