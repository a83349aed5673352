/*
 * Describes service levels for serialization with Newtonsoft.Json. Each readable property is a
 * [JsonIgnore] alias over a short-named stored property, so the JSON carries only the short keys,
 * plus Id under its own name. ServiceLevelColour pairs a level name with two colour values,
 * ServiceLevel holds a full definition with names, colours, weekday flags, time limits, package
 * types and ordering, and ServiceLevelResult wraps one ServiceLevel with a success flag.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Protocol.Data
{
    /// <summary>
    /// Key F here is the foreground colour, while in ServiceLevel the same key is the Friday flag;
    /// each class reads it by its own meaning.
    /// </summary>
    public class ServiceLevelColour
    {
        [JsonIgnore]
        public string ServiceLevel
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
        public uint Background_ARGB
        {
            get
            {
                return B;
            }
            set
            {
                B = value;
            }
        }

        [JsonIgnore]
        public uint Foreground_ARGB
        {
            get
            {
                return F;
            }
            set
            {
                F = value;
            }
        }

        public string S
        {
            get;
            set;
        } = "";

        public uint B
        {
            get;
            set;
        }

        public uint F
        {
            get;
            set;
        }
    }

    public class ServiceLevelColours : List<ServiceLevelColour>
    {
    }

    public class ServiceLevel
    {
        [JsonIgnore]
        public string OldName
        {
            get
            {
                return O;
            }
            set
            {
                O = value;
            }
        }

        [JsonIgnore]
        public string NewName
        {
            get
            {
                return N;
            }
            set
            {
                N = value;
            }
        }

        [JsonIgnore]
        public uint BackgroundARGB
        {
            get
            {
                return Bg;
            }
            set
            {
                Bg = value;
            }
        }

        [JsonIgnore]
        public uint ForegroundARGB
        {
            get
            {
                return Fg;
            }
            set
            {
                Fg = value;
            }
        }

        [JsonIgnore]
        public bool Monday
        {
            get
            {
                return M;
            }
            set
            {
                M = value;
            }
        }

        [JsonIgnore]
        public bool Tuesday
        {
            get
            {
                return T;
            }
            set
            {
                T = value;
            }
        }

        [JsonIgnore]
        public bool Wednesday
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
        public bool Thursday
        {
            get
            {
                return Th;
            }
            set
            {
                Th = value;
            }
        }

        [JsonIgnore]
        public bool Friday
        {
            get
            {
                return F;
            }
            set
            {
                F = value;
            }
        }

        [JsonIgnore]
        public bool Saturday
        {
            get
            {
                return Sa;
            }
            set
            {
                Sa = value;
            }
        }

        [JsonIgnore]
        public bool Sunday
        {
            get
            {
                return Su;
            }
            set
            {
                Su = value;
            }
        }

        [JsonIgnore]
        public TimeSpan StartTime
        {
            get
            {
                return St;
            }
            set
            {
                St = value;
            }
        }

        [JsonIgnore]
        public TimeSpan EndTime
        {
            get
            {
                return Et;
            }
            set
            {
                Et = value;
            }
        }

        [JsonIgnore]
        public TimeSpan DeliveryHours
        {
            get
            {
                return Dh;
            }
            set
            {
                Dh = value;
            }
        }

        [JsonIgnore]
        public TimeSpan WarningHours
        {
            get
            {
                return Wh;
            }
            set
            {
                Wh = value;
            }
        }

        [JsonIgnore]
        public TimeSpan CriticalHours
        {
            get
            {
                return Ch;
            }
            set
            {
                Ch = value;
            }
        }

        [JsonIgnore]
        public TimeSpan BeyondHours
        {
            get
            {
                return Bh;
            }
            set
            {
                Bh = value;
            }
        }

        [JsonIgnore]
        public List<string> PackageTypes
        {
            get
            {
                return Pt;
            }
            set
            {
                Pt = value;
            }
        }

        /// <summary>
        /// O and N hold the old and new names and both start empty, so a record that sets only one
        /// sends the other as an empty string.
        /// </summary>
        public string O { get; set; } = "";
        public string N { get; set; } = "";
        /// <summary>
        /// Read as ARGB, as the alias names label them, all bits set is opaque white and only the
        /// top alpha byte set is opaque black, so a new level has black text on a white background.
        /// </summary>
        public uint Bg { get; set; } = 0xFFFFFFFF;
        public uint Fg { get; set; } = 0xFF000000;
        /// <summary>
        /// The seven weekday flags all default to false, so a newly built level has no day set; T
        /// is Tuesday and Th is Thursday.
        /// </summary>
        public bool M { get; set; }
        public bool T { get; set; }
        public bool W { get; set; }
        public bool Th { get; set; }
        public bool F { get; set; }
        public bool Sa { get; set; }
        public bool Su { get; set; }
        /// <summary>
        /// The window runs from midnight (Time.MinDayTimeSpan) to 23:59:59.999
        /// (Time.MaxDayTimeSpan), one millisecond short of a full day, so the defaults cover every
        /// time of day up to the last millisecond.
        /// </summary>
        public TimeSpan St { get; set; } = Time.MinDayTimeSpan;
        public TimeSpan Et { get; set; } = Time.MaxDayTimeSpan;
        /// <summary>
        /// The four hour limits also default to Time.MaxDayTimeSpan, 23 hours 59 minutes 59.999
        /// seconds, not to zero.
        /// </summary>
        public TimeSpan Dh { get; set; } = Time.MaxDayTimeSpan;
        public TimeSpan Wh { get; set; } = Time.MaxDayTimeSpan;
        public TimeSpan Ch { get; set; } = Time.MaxDayTimeSpan;
        public TimeSpan Bh { get; set; } = Time.MaxDayTimeSpan;
        /// <summary>
        /// Starts empty; assigning null through PackageTypes replaces the list, so readers may meet
        /// null.
        /// </summary>
        public List<string> Pt { get; set; } = new List<string>();
        /// <summary>
        /// So defaults to 0; as a UInt16 it holds 0 to 65535, and SortOrder reads and writes it.
        /// </summary>
        public UInt16 So { get; set; }

        [JsonIgnore]
        public UInt16 SortOrder
        {
            get
            {
                return So;
            }
            set
            {
                So = value;
            }
        }

        /// <summary>
        /// Id has no short alias: it is serialized as Id, and ServiceLevelId is the ignored alias
        /// over it.
        /// </summary>
        public int Id { get; set; }

        [JsonIgnore]
        public int ServiceLevelId
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }
    }


    /// <summary>When updating a service level, this class is returned.</summary>
    public class ServiceLevelResult
    {
        [JsonIgnore]
        public bool Ok
        {
            get
            {
                return K;
            }
            set
            {
                K = value;
            }
        }

        [JsonIgnore]
        public ServiceLevel ServiceLevel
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

        /// <summary>
        /// K defaults to false, so a result built without setting it reads as not Ok.
        /// </summary>
        public bool K { get; set; }
        /// <summary>
        /// S starts as a fresh default ServiceLevel, so ServiceLevel on a new result is not null
        /// unless it is set to null.
        /// </summary>
        public ServiceLevel S { get; set; } = new ServiceLevel();
    }
}
