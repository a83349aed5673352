/*
 * Subclasses Inventory without adding members. The second constructor passes inv straight to the
 * matching Inventory constructor, and LanvariaInventoryList is a plain list of these.
 */
using System.Collections.Generic;

namespace Protocol.Data._Customers.Lanvaria {
    public class LanvariaInventory : Inventory {
        public LanvariaInventory() { }
        public LanvariaInventory(Inventory inv) : base(inv) { }
    }

    public class LanvariaInventoryList : List<LanvariaInventory> { }
}
