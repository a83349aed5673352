/*
 * Models staff shifts and tests whether a moment falls inside one. ShiftExtensions places each
 * day-and-time end on a one-week scale and measures or tests against that span, switching to a
 * time-of-day-only comparison when either end is the every-day value. The StaffShift classes keep
 * their data under short JSON keys with [JsonIgnore] aliases, StaffShiftsUpdate sends a batch of
 * changes, and Time supplies the first and last moment of a day.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Protocol.Data
{
    public static class ShiftExtensions
    {
        private const string ALL_DAYS = "Every Day";

        /// <summary>
        /// ALL_DAYS has no System.DayOfWeek counterpart and maps to Sunday; any other value is cast
        /// by its numeric value.
        /// </summary>
        public static DayOfWeek ToDayOfWeek( this DAY_OF_WEEK dow )
        {
            return dow == DAY_OF_WEEK.ALL_DAYS ? DayOfWeek.Sunday : ( DayOfWeek ) dow;
        }

        /// <summary>
        /// ALL_DAYS gives the every-day text; any other value is cast to System.DayOfWeek and takes
        /// that enum member's name.
        /// </summary>
        public static string AsString( this DAY_OF_WEEK dow )
        {
            return dow == DAY_OF_WEEK.ALL_DAYS ? ALL_DAYS : ( ( DayOfWeek ) dow ).ToString();
        }

        /// <summary>
        /// Entry 0 is the every-day text, followed by the seven day names from Sunday to Saturday,
        /// eight entries in all.
        /// </summary>
        public static readonly List<String>
            DAY_OF_WEEK_AS_LIST = new List<String>() {ALL_DAYS, DAY_OF_WEEK.SUNDAY.AsString(), DAY_OF_WEEK.MONDAY.AsString(), DAY_OF_WEEK.TUESDAY.AsString(), DAY_OF_WEEK.WEDNESDAY.AsString(), DAY_OF_WEEK.THURSDAY.AsString(), DAY_OF_WEEK.FRIDAY.AsString(), DAY_OF_WEEK.SATURDAY.AsString()};

        public static TimeSpan
            Duration( DAY_OF_WEEK
                          startDay, TimeSpan
                          startTime,
                      DAY_OF_WEEK
                          endDay, TimeSpan
                          endTime )
        {
            // An every-day shift ignores the days. An end earlier than the start falls on the next
            // day, so the result is never negative. For example, 22:00 and 06:00 give 8 hours.
            if (startDay == DAY_OF_WEEK.ALL_DAYS || endDay == DAY_OF_WEEK.ALL_DAYS)
            {
                if (startTime > endTime)
                {
                    endTime = endTime.Add(TimeSpan.FromDays(1));
                }
                return endTime - startTime;
            }

            // DateTime(ticks) counts from its zero point, so adding the day's numeric value as
            // days places each end on a one-week scale; only the difference between the two ends
            // is used.
            var t1 = new DateTime(startTime.Ticks).AddDays((short)startDay);
            var t2 = new DateTime(endTime.Ticks).AddDays((short)endDay);
            // An end that falls earlier on that scale lies in the next week: with the start at 6
            // days 22:00 and the end at 0 days 06:00, adding seven days moves the end to 7 days
            // 06:00 and gives 8 hours. Equal ends give zero.
            if (t2 < t1)
            {
                t2 = t2.AddDays(7);
            }
            return t2 - t1;
        }

        public static TimeSpan
            Duration( int startDay, TimeSpan
                          startTime, int
                          endDay, TimeSpan endTime )
        {
            // Takes one-based day numbers: a day of 1 becomes DAY_OF_WEEK value 0 before the
            // day-based overload runs.
            return Duration((DAY_OF_WEEK) (startDay - 1), startTime, (DAY_OF_WEEK) (endDay - 1),
                            endTime);
        }

        public static bool
            InShift( DateTimeOffset time, DAY_OF_WEEK
                         startDay, TimeSpan
                         startTime,
                     DAY_OF_WEEK
                         endDay, TimeSpan
                         endTime )
        {
            // An every-day shift compares only the time of day. A start later than the end wraps
            // past midnight, so 22:00 to 06:00 covers both 23:00 and 03:00.
            if (startDay == DAY_OF_WEEK.ALL_DAYS || endDay == DAY_OF_WEEK.ALL_DAYS)
            {
                // TimeOfDay is the clock time in the value's own offset, not converted to UTC;
                // both ends of the range are inclusive.
                var ts = time.TimeOfDay;
                return startTime <= endTime ? ts >= startTime && ts <= endTime : ts >= startTime || ts <= endTime;
            }

            var t1 = new DateTime(startTime.Ticks).AddDays((short)startDay);
            var t2 = new DateTime(endTime.Ticks).AddDays((short)endDay);
            if (t2 < t1)
            {
                t2 = t2.AddDays(7);
            }
            // The tested moment is placed by its System.DayOfWeek number, with Sunday as 0, and
            // moved a week on if it is before the start. With the shift traced in Duration, a time
            // at 0 days 03:00 becomes 7 days 03:00 and falls inside; both ends are inclusive.
            var tw = new DateTime(time.TimeOfDay.Ticks).AddDays((short)time.DayOfWeek);
            if (tw < t1)
            {
                tw = tw.AddDays(7);
            }
            return tw >= t1 && tw <= t2;
        }

        public static bool
            InShift( StaffShifts shifts, String
                         serviceLevel,
                     DateTimeOffset
                         dateTime )
        {
            // Returns on the first shift that matches; an empty list gives false.
            foreach (StaffShift ss in shifts)
            {
                if (InShift(ss, serviceLevel, dateTime))
                    return true;
            }
            return false;
        }

        public static bool
            InShift( DateTimeOffset time, int startDay, TimeSpan
                         startTime,
                     int endDay, TimeSpan
                         endTime )
        {
            return InShift(time, (DAY_OF_WEEK) startDay, startTime, (DAY_OF_WEEK) endDay, endTime);
        }

        public static bool
            InShift( StaffShift shift, String
                         serviceLevel,
                     DateTimeOffset
                         dateTime )
        {
            // Service levels match ignoring case and surrounding spaces, so " gold " matches
            // "Gold", and the time test runs only after a match. A null serviceLevel or a null
            // shift level throws on Trim.
            return
                String.Compare(shift.ServiceLevel.Trim(), serviceLevel.Trim(), StringComparison.OrdinalIgnoreCase) == 0 &&
                InShift(dateTime, shift.StartDay, shift.Start, shift.EndDay, shift.End);
        }
    }

    public class StaffShift
    {
        [JsonIgnore]
        public string ShiftName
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
        public string Formula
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
        public DAY_OF_WEEK StartDay
        {
            get
            {
                return Sd;
            }
            set
            {
                Sd = value;
            }
        }

        [JsonIgnore]
        public TimeSpan Start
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
        public DAY_OF_WEEK EndDay
        {
            get
            {
                return Ed;
            }
            set
            {
                Ed = value;
            }
        }

        [JsonIgnore]
        public TimeSpan End
        {
            get
            {
                return E;
            }
            set
            {
                E = value;
            }
        }

        [JsonIgnore]
        public string ServiceLevel
        {
            get
            {
                return L;
            }
            set
            {
                L = value;
            }
        }

        public string N { get; set; } = "";
        public string F { get; set; } = "";
        /// <summary>
        /// Both days default to ALL_DAYS and both times to zero, so a new shift tests as an
        /// every-day shift that matches only exactly midnight and has a Duration of zero.
        /// </summary>
        public DAY_OF_WEEK Sd { get; set; } = DAY_OF_WEEK.ALL_DAYS;
        public TimeSpan S { get; set; }
        public DAY_OF_WEEK Ed { get; set; } = DAY_OF_WEEK.ALL_DAYS;
        public TimeSpan E { get; set; }
        public string L { get; set; } = "";
    }

    public class StaffShifts : List<StaffShift>
    {
    }

    public class StaffShiftUpdate : StaffShift
    {
        [JsonIgnore]
        public bool Delete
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
        public string OriginalName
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

        /// <summary>
        /// O and D add an original name and a delete flag to the inherited shift keys; D defaults
        /// to false.
        /// </summary>
        public string O { get; set; } = "";
        public bool D { get; set; }
    }

    /// <summary>
    /// Travels as a JSON object: the shift updates under S, beside the program name in P.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class StaffShiftsUpdate : List<StaffShiftUpdate>
    {
        [JsonIgnore]
        public string ProgramName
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

        [JsonProperty]
        public string P { get; set; } = "";
        [JsonProperty]
        public StaffShiftUpdate[] S { get { return ToArray(); } set { Clear(); AddRange(value); } }
    }

    public class UpdateCompanyShifts
    {
        [JsonIgnore]
        public List<String> Shifts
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
        public string ProgramName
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

        [JsonIgnore]
        public string CompanyName
        {
            get
            {
                return C;
            }
            set
            {
                C = value;
            }
        }

        public List<String> S { get; set; } = new List<String>();
        public string P { get; set; } = "";
        public string C { get; set; } = "";
    }

    public static class Time
    {
        public static readonly TimeSpan MinDayTimeSpan = new TimeSpan(0, 0, 0, 0, 0);
        /// <summary>
        /// The last millisecond of a day, 23:59:59.999, one millisecond short of 24 hours.
        /// </summary>
        public static readonly TimeSpan MaxDayTimeSpan = new TimeSpan(0, 23, 59, 59, 999);
    }
}
