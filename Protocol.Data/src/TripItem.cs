/*
 * Describes one item inside a trip package: codes, barcodes, description, dimensions, amounts,
 * tax, and flags for documents and binary data. Values are stored in short-named properties that
 * Newtonsoft.Json writes as the JSON keys. Long-named [JsonIgnore] aliases read and write the same
 * values, so each value appears once in the JSON. Strings start empty and numbers start at zero.
 */
using Newtonsoft.Json;

namespace Protocol.Data
{
    public class TripItem
    {
        /// <summary>
        /// Strings start as "" rather than null, so a new item serializes with empty-string keys.
        /// </summary>
        public string I { get; set; } = ""; // ItemCode
        public string I1 { get; set; } = ""; // ItemCode1
        public string B { get; set; } = ""; // Barcode
        public string B1 { get; set; } = ""; // Barcode1
        public string D { get; set; } = ""; // Description
        public string R { get; set; } = ""; // Reference
        /// <summary>
        /// Height, width and length are stored values; nothing in this class checks them against
        /// each other.
        /// </summary>
        public decimal H { get; set; } // Height
        public decimal Wi { get; set; } // Width
        public decimal L { get; set; } // Length
        /// <summary>
        /// Volume is stored, not computed from H, Wi and L, so a caller that changes a dimension
        /// must update it separately.
        /// </summary>
        public decimal V { get; set; } // Volume
        public decimal P { get; set; } // Pieces
        public decimal W { get; set; } // Weight
        public decimal Va { get; set; } // Value
        public decimal T1 { get; set; } // Tax1
        public decimal T2 { get; set; } // Tax2
        /// <summary>
        /// Stored as a plain flag; nothing here links it to any document content.
        /// </summary>
        public bool Hd { get; set; } // Has documents
        public decimal O { get; set; } // Original
        public decimal Q { get; set; }
        public bool Bd1 { get; set; } // Binary data 1

        /// <summary>
        /// Every alias is marked ignored, so renaming a short property changes the JSON key while
        /// the alias keeps its name.
        /// </summary>
        [JsonIgnore]
        public string ItemCode { get => I; set => I = value; }
        [JsonIgnore]
        public string ItemCode1 { get => I1; set => I1 = value; }
        [JsonIgnore]
        public string Barcode { get => B; set => B = value; }
        [JsonIgnore]
        public string Barcode1 { get => B1; set => B1 = value; }
        [JsonIgnore]
        public string Description { get => D; set => D = value; }
        [JsonIgnore]
        public string Reference { get => R; set => R = value; }
        [JsonIgnore]
        public decimal Height { get => H; set => H = value; }
        [JsonIgnore]
        public decimal Width { get => Wi; set => Wi = value; }
        [JsonIgnore]
        public decimal Length { get => L; set => L = value; }
        [JsonIgnore]
        public decimal Volume { get => V; set => V = value; }
        [JsonIgnore]
        public decimal Pieces { get => P; set => P = value; }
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
        /// <summary>
        /// The alias is named Qh while its JSON key stays Q.
        /// </summary>
        [JsonIgnore]
        public decimal Qh { get => Q; set => Q = value; }
        /// <summary>
        /// Reads and writes Bd1, so the JSON key is Bd1.
        /// </summary>
        [JsonIgnore]
        public bool BinaryData1 { get => Bd1; set => Bd1 = value; }
    }
}
