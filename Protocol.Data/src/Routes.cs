/*
 * Carries customer routes in a compact JSON form. In each class the readable properties are
 * [JsonIgnore] aliases with no storage of their own; they read and write short-named properties,
 * so only the short names reach Newtonsoft.Json, and code may use either name for the same value.
 * A customer record holds its routes and a flag, and a separate request carries old and new route
 * names with an enabled flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Protocol.Data
{
    public class CustomerRouteBasic
    {
        [JsonIgnore]
        public string RouteName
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
        /// Key N is the route name here but the new name in AddUpdateRenameRouteBasic, so the
        /// meaning of a JSON key depends on the class.
        /// </summary>
        public string N
        {
            get;
            set;
        } = "";

        /// <summary>
        /// Defaults to false, so a route whose JSON has no E is read as disabled.
        /// </summary>
        public bool E
        {
            get;
            set;
        }
    }

    public class CustomerRoutesBasic
    {
        [JsonIgnore]
        public List<CustomerRouteBasic> Routes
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

        [JsonIgnore]
        public string CustomerCode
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

        [JsonIgnore]
        public bool EnableRoutesForCustomer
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
        /// Starts as an empty list, but assigning null through Routes or R replaces it, so readers
        /// of Routes may see null.
        /// </summary>
        public List<CustomerRouteBasic> R
        {
            get;
            set;
        } = new List<CustomerRouteBasic>();

        public string C
        {
            get;
            set;
        } = "";

        public bool E
        {
            get;
            set;
        }
    }

    public class CustomersRoutesBasic : List<CustomerRoutesBasic>
    {
    }

    public class AddUpdateRenameRouteBasic
    {
        [JsonIgnore]
        public string CustomerCode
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

        public string C
        {
            get;
            set;
        } = "";

        public string O
        {
            get;
            set;
        } = "";

        public string N
        {
            get;
            set;
        } = "";

        /// <summary>
        /// Defaults to true, unlike the E flags of the other route classes, so a request
        /// deserialized without E marks the route enabled.
        /// </summary>
        public bool E
        {
            get;
            set;
        } = true;
    }
}
