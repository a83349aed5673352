/*
 * Describes charges in three shapes. Charge is the full definition with display, calculation and
 * tax flags; TripCharge holds a charge id with a quantity, value and text; and Charges is a plain
 * list of Charge. As elsewhere in the protocol, the short-named properties are what
 * Newtonsoft.Json stores and sends, and the JsonIgnore'd descriptive properties below each block
 * read and write those same values. Nothing here computes a price; the flags and limits are only
 * carried.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    /// <summary>
    /// Strings default to empty, while every short, bool and decimal field defaults to 0 or false,
    /// so a new charge has every flag off.
    /// </summary>
    public class Charge
    {
        public string Ci { get; set; } = "";
        public string L { get; set; } = "";
        public string Ai { get; set; } = "";
        /// <summary>
        /// S, Ct and Dt are 16-bit shorts, so they hold only -32768 to 32767. This class attaches
        /// no meaning to particular Ct or Dt values.
        /// </summary>
        public short S { get; set; }
        public bool It { get; set; }
        public decimal V { get; set; }
        public string T { get; set; } = "";
        public bool Ap { get; set; }
        public short Ct { get; set; }
        public short Dt { get; set; }
        public bool Db { get; set; }
        public bool Di { get; set; }
        public bool De { get; set; }
        public bool Ds { get; set; }
        public bool Iw { get; set; }
        public bool Iv { get; set; }
        public bool Im { get; set; }
        /// <summary>
        /// If compiles as a property name because C# is case-sensitive, so it is not the if
        /// keyword; it is read and written through IsFormula.
        /// </summary>
        public bool Id { get; set; }
        public bool If { get; set; }
        public bool Ix { get; set; }
        /// <summary>
        /// Mn and Mx start at 0, and nothing in this class checks Min against Max or bounds Value
        /// by them.
        /// </summary>
        public decimal Mn { get; set; }
        public decimal Mx { get; set; }
        /// <summary>
        /// F holds formula text as a plain string; this class neither parses nor validates it.
        /// </summary>
        public string F { get; set; } = "";
        public bool Ex { get; set; }
        public bool Fc { get; set; }
        public bool Es { get; set; }
        public bool Io { get; set; }
        public string Op { get; set; } = "";

        #region wrapped
        /// <summary>
        /// Each wrapper is JsonIgnore'd, so the JSON carries only the short key, and a value set
        /// through either name is the same value.
        /// </summary>
        [JsonIgnore]
        public string ChargeId
        {
            get => Ci;
            set => Ci = value;
        }
        [JsonIgnore]
        public string Label
        {
            get => L;
            set => L = value;
        }
        [JsonIgnore]
        public string AccountId
        {
            get => Ai;
            set => Ai = value;
        }
        [JsonIgnore]
        public short SortIndex
        {
            get => S;
            set => S = value;
        }
        [JsonIgnore]
        public bool IsText
        {
            get => It;
            set => It = value;
        }
        [JsonIgnore]
        public decimal Value
        {
            get => V;
            set => V = value;
        }
        [JsonIgnore]
        public string Text
        {
            get => T;
            set => T = value;
        }
        [JsonIgnore]
        public bool AlwaysApplied
        {
            get => Ap;
            set => Ap = value;
        }
        [JsonIgnore]
        public short ChargeType
        {
            get => Ct;
            set => Ct = value;
        }
        [JsonIgnore]
        public short DisplayType
        {
            get => Dt;
            set => Dt = value;
        }
        [JsonIgnore]
        public bool DisplayOnWaybill
        {
            get => Db;
            set => Db = value;
        }
        [JsonIgnore]
        public bool DisplayOnInvoice
        {
            get => Di;
            set => Di = value;
        }
        [JsonIgnore]
        public bool DisplayOnEntry
        {
            get => De;
            set => De = value;
        }
        [JsonIgnore]
        public bool DisplayOnDriversScreen
        {
            get => Ds;
            set => Ds = value;
        }
        [JsonIgnore]
        public bool IsWeightCharge
        {
            get => Iw;
            set => Iw = value;
        }
        [JsonIgnore]
        public bool IsVolumeCharge
        {
            get => Iv;
            set => Iv = value;
        }
        [JsonIgnore]
        public bool IsMultiplier
        {
            get => Im;
            set => Im = value;
        }
        [JsonIgnore]
        public bool IsDiscountable
        {
            get => Id;
            set => Id = value;
        }
        [JsonIgnore]
        public bool IsFormula
        {
            get => If;
            set => If = value;
        }
        [JsonIgnore]
        public bool IsTax
        {
            get => Ix;
            set => Ix = value;
        }
        [JsonIgnore]
        public decimal Min
        {
            get => Mn;
            set => Mn = value;
        }
        [JsonIgnore]
        public decimal Max
        {
            get => Mx;
            set => Mx = value;
        }
        [JsonIgnore]
        public string Formula
        {
            get => F;
            set => F = value;
        }
        [JsonIgnore]
        public bool ExcludeFromTaxes
        {
            get => Ex;
            set => Ex = value;
        }
        [JsonIgnore]
        public bool IsFuelSurcharge
        {
            get => Fc;
            set => Fc = value;
        }
        [JsonIgnore]
        public bool ExcludeFromFuelSurcharge
        {
            get => Es;
            set => Es = value;
        }
        [JsonIgnore]
        public bool IsOverride
        {
            get => Io;
            set => Io = value;
        }
        [JsonIgnore]
        public string OverridenPackage
        {
            get => Op;
            set => Op = value;
        }
        #endregion
    }
    /// <summary>
    /// TripCharge carries its own Ci key plus Q, V and T. It holds no reference to a Charge object,
    /// so any link to one is by the id string alone.
    /// </summary>
    public class TripCharge
    {
        public string Ci { get; set; } = "";
        /// <summary>
        /// Q and V are decimals defaulting to 0; nothing here multiplies them together.
        /// </summary>
        public decimal Q { get; set; }
        public decimal V { get; set; }
        public string T { get; set; } = "";

        #region wrapped
        [JsonIgnore]
        public string ChargeId
        {
            get => Ci;
            set => Ci = value;
        }
        [JsonIgnore]
        public decimal Quantity
        {
            get => Q;
            set => Q = value;
        }
        [JsonIgnore]
        public decimal Value
        {
            get => V;
            set => V = value;
        }
        [JsonIgnore]
        public string Text
        {
            get => T;
            set => T = value;
        }
        #endregion
    }
    /// <summary>
    /// A plain list of Charge with no extra members; order is insertion order.
    /// </summary>
    public class Charges : List<Charge>
    {
        public Charges(): base() { }
    }
}
