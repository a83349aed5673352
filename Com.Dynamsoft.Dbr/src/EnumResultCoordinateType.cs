/*
 * Binds the Java class com/dynamsoft/dbr/EnumResultCoordinateType as a managed peer with two int
 * constants, RctPixel at 1 and RctPercentage at 2. Instances are created or wrapped through the
 * static _members JNI table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The class EnumResultCoordinateType. 
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumResultCoordinateType", DoNotGenerateAcw=true)]
    public class EnumResultCoordinateType : global::Java.Lang.Object {

        /// <summary>
        /// Returns the Java class handle from _members, not a per-object value.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this peer takes over the reference.
        /// </summary>
        protected EnumResultCoordinateType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// All handle getters and the constructor resolve through this table, which is keyed by the
        /// Java class name.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumResultCoordinateType", typeof (EnumResultCoordinateType));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumResultCoordinateType']/constructor[@name='EnumResultCoordinateType' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumResultCoordinateType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Non-zero means the Java object already exists and this peer is being bound to it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // The ()V signature selects the Java no-argument constructor, and GetType() lets a
                // managed subclass map to its own Java type.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// Get coordinate value in percentage. 	 
        /// </summary>	
        [global::Android.Runtime.Register ("RCT_PERCENTAGE")]
        public const int RctPercentage = (int) 2;
        /// <summary>
        /// Neither constant is 0, so the int default value matches neither coordinate type.
        /// </summary>
        [global::Android.Runtime.Register ("RCT_PIXEL")]
        public const int RctPixel = (int) 1;
    }
}
