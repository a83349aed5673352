/*
 * Defines the staff records and staff-update messages that travel as JSON through Newtonsoft. Each
 * class has long, readable properties marked JsonIgnore that read and write short-named
 * properties. Code works with the long names, while the short names and public fields such as Ok
 * and Staff make up the JSON. Staff's copy constructor gives each copy its own Address.
 * StaffAndRoles either copies roles into a fresh list or keeps the caller's list, depending on
 * which constructor is used. The update messages hold the Staff they are given by reference.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data
{
    /// <summary>
    /// A staff change tagged with the program name passed to ProgramData.
    /// </summary>
    public class UpdateStaffMember : ProgramData
    {
        /// <summary>
        /// Staff is a public field, and Newtonsoft still serializes it.
        /// </summary>
        public Staff Staff;

        /// <summary>
        /// The reference is stored as passed, with no copy and no null check, so later edits to the
        /// caller's Staff object are seen through this message.
        /// </summary>
        public UpdateStaffMember( string programName, Staff staff ) : base( programName )
        {
            this.Staff = staff;
        }
    }

    /// <summary>
    /// Carries roles and zones along with the staff update, with FixRoleNames as an extra flag.
    /// </summary>
    public class UpdateStaffMemberWithRolesAndZones : UpdateStaffMember
    {
        /// <summary>
        /// This defaults to false, so it is set only when a caller asks for it.
        /// </summary>
        public bool FixRoleNames { get; set; }
        /// <summary>
        /// The Roles and Zones lists start empty rather than null, so callers can add to them right
        /// after construction without checking.
        /// </summary>
        public List<Role> Roles { get; set; } = new List<Role>();
        public List<Zone> Zones { get; set; } = new List<Zone>();
        /// <summary>
        /// There is no parameterless constructor, so every instance is built from a program name
        /// and a Staff, both passed straight to the base constructor.
        /// </summary>
        public UpdateStaffMemberWithRolesAndZones( string programName, Staff staff ) : base( programName, staff )
        {
        }
    }

    /// <summary>
    /// A staff record. The long-named properties are skipped in JSON and forward to the short-named
    /// properties, which are the wire format.
    /// </summary>
    public class Staff
    {
        /// <summary>
        /// Ok is a public field, so it is serialized as "Ok" alongside the short names.
        /// </summary>
        public bool Ok = false;

        /// <summary>
        /// StaffId is skipped in JSON because its value already travels under Si through the
        /// forwarding below.
        /// </summary>
        [JsonIgnore]
        public string StaffId
        {
            get
            {
                return Si;
            }
            set
            {
                Si = value;
            }
        }

        [JsonIgnore]
        public bool Enabled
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

        /// <summary>
        /// Password forwards to P, which has no JsonIgnore, so the value is written into the JSON
        /// as a plain string like the other short-named fields.
        /// </summary>
        [JsonIgnore]
        public string Password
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
        public string FirstName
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
        public string LastName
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

        [JsonIgnore]
        public string MiddleNames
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
        public string TaxNumber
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

        /// <summary>
        /// This setter stores the Address reference as given, unlike the copy constructor, which
        /// builds a new Address from the source.
        /// </summary>
        [JsonIgnore]
        public Address Address
        {
            get
            {
                return A;
            }
            set
            {
                A = value;
            }
        }

        [JsonIgnore]
        public string EmergencyFirstName
        {
            get
            {
                return Ef;
            }
            set
            {
                Ef = value;
            }
        }

        [JsonIgnore]
        public string EmergencyLastName
        {
            get
            {
                return El;
            }
            set
            {
                El = value;
            }
        }

        [JsonIgnore]
        public string EmergencyPhone
        {
            get
            {
                return Ep;
            }
            set
            {
                Ep = value;
            }
        }

        [JsonIgnore]
        public string EmergencyMobile
        {
            get
            {
                return Em;
            }
            set
            {
                Em = value;
            }
        }

        [JsonIgnore]
        public string EmergencyEmail
        {
            get
            {
                return Ee;
            }
            set
            {
                Ee = value;
            }
        }

        /// <summary>
        /// The commission values are decimals and default to 0 on a new record. The three main ones
        /// map to M1 through M3.
        /// </summary>
        [JsonIgnore]
        public decimal MainCommission1
        {
            get
            {
                return M1;
            }
            set
            {
                M1 = value;
            }
        }

        [JsonIgnore]
        public decimal MainCommission2
        {
            get
            {
                return M2;
            }
            set
            {
                M2 = value;
            }
        }

        [JsonIgnore]
        public decimal MainCommission3
        {
            get
            {
                return M3;
            }
            set
            {
                M3 = value;
            }
        }

        /// <summary>
        /// The twelve override commissions map in order to O1 through O12, and the number in each
        /// long name matches its short name.
        /// </summary>
        [JsonIgnore]
        public decimal OverrideCommission1
        {
            get
            {
                return O1;
            }
            set
            {
                O1 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission2
        {
            get
            {
                return O2;
            }
            set
            {
                O2 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission3
        {
            get
            {
                return O3;
            }
            set
            {
                O3 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission4
        {
            get
            {
                return O4;
            }
            set
            {
                O4 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission5
        {
            get
            {
                return O5;
            }
            set
            {
                O5 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission6
        {
            get
            {
                return O6;
            }
            set
            {
                O6 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission7
        {
            get
            {
                return O7;
            }
            set
            {
                O7 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission8
        {
            get
            {
                return O8;
            }
            set
            {
                O8 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission9
        {
            get
            {
                return O9;
            }
            set
            {
                O9 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission10
        {
            get
            {
                return O10;
            }
            set
            {
                O10 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission11
        {
            get
            {
                return O11;
            }
            set
            {
                O11 = value;
            }
        }

        [JsonIgnore]
        public decimal OverrideCommission12
        {
            get
            {
                return O12;
            }
            set
            {
                O12 = value;
            }
        }

        /// <summary>
        /// Every string field starts as an empty string, so a new Staff has no null strings. An
        /// explicit null in incoming JSON can still set one to null.
        /// </summary>
        public string Si { get; set; } = "";
        public string P { get; set; } = "";
        public string F { get; set; } = "";
        public string L { get; set; } = "";
        public string M { get; set; } = "";

        /// <summary>
        /// T is an ordinary auto-property with the same empty default as the others, only laid out
        /// over several lines.
        /// </summary>
        public string T
        {
            get;
            set;
        } = "";

        /// <summary>
        /// Address starts as a new instance, so A is never null on a new Staff.
        /// </summary>
        public Address A { get; set; } = new Address();
        public string Ef { get; set; } = "";
        public string El { get; set; } = "";
        public string Ep { get; set; } = "";
        public string Em { get; set; } = "";
        public string Ee { get; set; } = "";
        /// <summary>
        /// These decimal fields have no initializer, so they start at 0m.
        /// </summary>
        public decimal M1 { get; set; }
        public decimal M2 { get; set; }
        public decimal M3 { get; set; }
        public decimal O1 { get; set; }
        public decimal O2 { get; set; }
        public decimal O3 { get; set; }
        public decimal O4 { get; set; }
        public decimal O5 { get; set; }
        public decimal O6 { get; set; }
        public decimal O7 { get; set; }
        public decimal O8 { get; set; }
        public decimal O9 { get; set; }
        public decimal O10 { get; set; }
        public decimal O11 { get; set; }
        public decimal O12 { get; set; }

        /// <summary>
        /// E has no initializer, so a new Staff starts with Enabled false until a caller sets it.
        /// </summary>
        public bool E { get; set; }

        /// <summary>
        /// Declaring the copy constructor removes the implicit parameterless one. This constructor
        /// puts it back so Newtonsoft and callers can create an empty Staff.
        /// </summary>
        public Staff()
        {
        }

        /// <summary>
        /// This copies each value through the long-named properties, so any new field must be added
        /// here as well or copies will lose it.
        /// </summary>
        public Staff( Staff s )
        {
            // Ok is a field with no long-named property, so it is copied directly.
            this.Ok = s.Ok;
            this.StaffId = s.StaffId;
            this.Enabled = s.Enabled;
            this.Password = s.Password;
            this.FirstName = s.FirstName;
            this.LastName = s.LastName;
            this.MiddleNames = s.MiddleNames;
            this.TaxNumber = s.TaxNumber;
            // The copy gets its own Address, so editing one record leaves the other as it was.
            this.Address = new Address( s.Address );
            this.EmergencyFirstName = s.EmergencyFirstName;
            this.EmergencyLastName = s.EmergencyLastName;
            this.EmergencyPhone = s.EmergencyPhone;
            this.EmergencyMobile = s.EmergencyMobile;
            this.EmergencyEmail = s.EmergencyEmail;
            this.MainCommission1 = s.MainCommission1;
            this.MainCommission2 = s.MainCommission2;
            this.MainCommission3 = s.MainCommission3;
            this.OverrideCommission1 = s.OverrideCommission1;
            this.OverrideCommission2 = s.OverrideCommission2;
            this.OverrideCommission3 = s.OverrideCommission3;
            this.OverrideCommission4 = s.OverrideCommission4;
            this.OverrideCommission5 = s.OverrideCommission5;
            this.OverrideCommission6 = s.OverrideCommission6;
            this.OverrideCommission7 = s.OverrideCommission7;
            this.OverrideCommission8 = s.OverrideCommission8;
            this.OverrideCommission9 = s.OverrideCommission9;
            this.OverrideCommission10 = s.OverrideCommission10;
            this.OverrideCommission11 = s.OverrideCommission11;
            // Strings and decimals are copied by value or are immutable, so after this the only
            // object shared between s and the copy is whatever Address's own copy constructor
            // shares.
            this.OverrideCommission12 = s.OverrideCommission12;
        }
    }

    /// <summary>
    /// StaffList adds no members. Newtonsoft serializes it as a plain JSON array of Staff objects.
    /// </summary>
    public class StaffList : List<Staff>
    {
    }

    /// <summary>
    /// StaffAndRoles adds the R list to the Staff fields. Every constructor runs Staff's
    /// constructors first.
    /// </summary>
    public class StaffAndRoles : Staff
    {
        /// <summary>
        /// Roles is skipped in JSON because its value travels under R.
        /// </summary>
        [JsonIgnore]
        public List<Role> Roles
        {
            get
            {
                return R;
            }
            set
            {
                R = value;
            }
        }

        /// <summary>
        /// Roles is assignable to List&lt;Role&gt;, so a new record starts with an empty roles
        /// list.
        /// </summary>
        public List<Role> R { get; set; } = new Roles();

        public StaffAndRoles()
        {
        }

        /// <summary>
        /// Only the Staff fields are copied. R keeps the empty list its initializer created.
        /// </summary>
        public StaffAndRoles( Staff staff ) : base( staff )
        {
        }

        /// <summary>
        /// This keeps the caller's list itself, not a copy of it.
        /// </summary>
        public StaffAndRoles( Staff staff, List<Role> roles ) : base( staff )
        {
            // This runs after the field initializer, so it replaces the empty list. If roles is
            // null, R becomes null, and copying this record later through the StaffAndRoles copy
            // constructor would throw from AddRange.
            this.Roles = roles;
        }

        /// <summary>
        /// This adds the source's roles to this record's own list instead of sharing the source
        /// list.
        /// </summary>
        public StaffAndRoles( StaffAndRoles staffAndRoles ) : base( staffAndRoles )
        {
            // Passing staffAndRoles to the base constructor copies only the Staff fields. By the
            // time this line runs, R already holds a fresh empty list, and AddRange fills it with
            // the source's elements without copying each one.
            this.Roles.AddRange( staffAndRoles.Roles );
        }
    }

    /// <summary>
    /// StaffAndRolesList adds no members and serializes as a JSON array of StaffAndRoles objects,
    /// each carrying its own R list.
    /// </summary>
    public class StaffAndRolesList : List<StaffAndRoles>
    {
    }
}
