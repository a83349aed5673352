/*
 * Event data pairing a bool with a Java exception, both set once at construction and exposed only
 * through read-only properties.
 */
namespace Com.Dynamsoft.Dbr
{
    public class DBRDLSLicenseVerificationEventArgs : global::System.EventArgs
    {
        bool p0;
        global::Java.Lang.Exception p1;
        /// <summary>
        /// Stores both arguments as given, with no null check on the exception.
        /// </summary>
        public DBRDLSLicenseVerificationEventArgs (bool p0, global::Java.Lang.Exception p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }
        
        public bool P0 {
            get { return p0; }
        }
       
        public global::Java.Lang.Exception P1 {
            get { return p1; }
        }
    }
}
