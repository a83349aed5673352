/*
 * Represents one package on a trip: its type, its list of TripItem entries, and package-level
 * dimensions, amounts, tax and flags. Values are stored in short-named properties that
 * Newtonsoft.Json writes as the JSON keys, each with a long-named [JsonIgnore] alias over the same
 * value. A copy constructor builds a package from an existing one.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class TripPackage
    {
        /// <summary>
        /// Here P holds the package type, while pieces are stored under Pi; in TripItem the key P
        /// holds pieces.
        /// </summary>
        public string P { get; set; } = ""; // Package Type
        /// <summary>
        /// Each package starts with its own empty list.
        /// </summary>
        public List<TripItem> I { get; set; } = new List<TripItem>(); // Items
        public decimal H { get; set; } // Height
        public decimal Wi { get; set; } // Width
        public decimal L { get; set; } // Length
        public decimal V { get; set; } // Volume
        public decimal Pi { get; set; } // Pieces
        /// <summary>
        /// Package-level values are stored on their own and are not summed from the items in I.
        /// </summary>
        public decimal W { get; set; } // Weight
        public decimal Va { get; set; } // Value
        public decimal T1 { get; set; } // Tax1
        public decimal T2 { get; set; } // Tax2
        public bool Hd { get; set; } // Has documents
        public decimal O { get; set; } // Original
        public decimal Q { get; set; }

        [JsonIgnore]
        public string PackageType { get => P; set => P = value; }
        [JsonIgnore]
        public decimal Height { get => H; set => H = value; }
        [JsonIgnore]
        public decimal Width { get => Wi; set => Wi = value; }
        [JsonIgnore]
        public decimal Length { get => L; set => L = value; }
        [JsonIgnore]
        public decimal Volume { get => V; set => V = value; }
        [JsonIgnore]
        public decimal Pieces { get => Pi; set => Pi = value; }
        [JsonIgnore]
        public decimal Weight { get => W; set => W = value; }
        [JsonIgnore]
        public decimal Value { get => Va; set => Va = value; }
        [JsonIgnore]
        public decimal Tax1 { get => T1; set => T1 = value; }
        [JsonIgnore]
        public decimal Tax2 { get => T2; set => T2 = value; }

        [JsonIgnore]
        public bool HasDocuments { get => Hd; set => Hd = value; }
        [JsonIgnore]
        public decimal Original { get => O; set => O = value; }
        [JsonIgnore]
        public decimal Qh { get => Q; set => Q = value; }
        [JsonIgnore]
        public List<TripItem> Items { get => I; set => I = value; }

        public TripPackage()
        {
        }

        /// <summary>
        /// Copies every value field. Items takes the same list reference as the source, so adding
        /// or removing an item through either package shows in both. A null argument throws.
        /// </summary>
        public TripPackage(TripPackage p)
        {
            PackageType = p.PackageType;
            Height = p.Height;
            Width = p.Width;
            Length = p.Length;
            Volume = p.Volume;
            Pieces = p.Pieces;
            Weight = p.Weight;
            Value = p.Value;
            Tax1 = p.Tax1;
            Tax2 = p.Tax2;
            HasDocuments = p.HasDocuments;
            Original = p.Original;
            Qh = p.Qh;
            Items = p.Items;
        }
    }
}
