/*
 * Holds a captured signature for serialization with Newtonsoft.Json: three status values, a date,
 * a height and width, and the points as one string. Each readable property is a [JsonIgnore] alias
 * over a short-named property, so the JSON carries only the short keys.
 */
using Newtonsoft.Json;
using System;

namespace Protocol.Data
{
    public class Signature
    {
        [JsonIgnore]
        public STATUS Status
        {
            get
            {
                return S;
            }
            set
            {
                S = value;
            }
        }

        [JsonIgnore]
        public STATUS1 Status1
        {
            get
            {
                return S1;
            }
            set
            {
                S1 = value;
            }
        }

        [JsonIgnore]
        public STATUS2 Status2
        {
            get
            {
                return S2;
            }
            set
            {
                S2 = value;
            }
        }

        [JsonIgnore]
        public DateTimeOffset Date
        {
            get
            {
                return D;
            }
            set
            {
                D = value;
            }
        }

        [JsonIgnore]
        public int Height
        {
            get
            {
                return H;
            }
            set
            {
                H = value;
            }
        }

        [JsonIgnore]
        public int Width
        {
            get
            {
                return W;
            }
            set
            {
                W = value;
            }
        }

        [JsonIgnore]
        public string Points
        {
            get
            {
                return P;
            }
            set
            {
                P = value;
            }
        }

        public STATUS S { get; set; }
        public STATUS1 S1 { get; set; }
        public STATUS2 S2 { get; set; }
        /// <summary>
        /// Starts at DateTimeOffset.MinValue rather than the current time, so a signature whose
        /// date was never set carries that minimum.
        /// </summary>
        public DateTimeOffset D { get; set; } = DateTimeOffset.MinValue;
        /// <summary>
        /// Height and width default to 0 and P to an empty string, so a new signature has no size
        /// and no points.
        /// </summary>
        public int H { get; set; }
        public int W { get; set; }
        public string P { get; set; } = "";
    }
}
