/*
 * Binds the Java class com/dynamsoft/dbr/EnumRegionPredetectionMode as a managed peer with seven
 * int constants for region predetection. RpmSkip is 0, five modes take the bits from 1 through 16,
 * and RpmRev takes the sign bit. Everything except the constants goes through the _members JNI
 * table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// Used to set the region predetection mode.
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumRegionPredetectionMode", DoNotGenerateAcw=true)]
    public class EnumRegionPredetectionMode : global::Java.Lang.Object {

        /// <summary>
        /// Class handle from _members, the same for all instances.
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

        protected EnumRegionPredetectionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Ties this type to the Java class name; the handle getters and construction all resolve
        /// through it.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumRegionPredetectionMode", typeof (EnumRegionPredetectionMode));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumRegionPredetectionMode']/constructor[@name='EnumRegionPredetectionMode' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumRegionPredetectionMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java object is already attached to this peer.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Ownership of the new local reference moves to this wrapper before
                // FinishCreateInstance runs.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// Leaving out RpmSkip (0) and RpmRev, the values are 1, 2, 4, 8 and 16, one distinct bit
        /// each, and their OR is 31.
        /// </summary>
        [global::Android.Runtime.Register ("RPM_AUTO")]
        public const int RpmAuto = (int) 1;

        [global::Android.Runtime.Register ("RPM_GENERAL")]
        public const int RpmGeneral = (int) 2;

        [global::Android.Runtime.Register ("RPM_GENERAL_GRAY_CONTRAST")]
        public const int RpmGeneralGrayContrast = (int) 8;
        [global::Android.Runtime.Register ("RPM_GENERAL_HSV_CONTRAST")]
        public const int RpmGeneralHsvContrast = (int) 16;
        [global::Android.Runtime.Register ("RPM_GENERAL_RGB_CONTRAST")]
        public const int RpmGeneralRgbContrast = (int) 4;
        /// <summary>
        /// The unchecked cast yields int.MinValue, so this value is negative when compared or
        /// printed as an int.
        /// </summary>
        [global::Android.Runtime.Register ("RPM_REV")]
        public const int RpmRev = unchecked ((int) 0x80000000);

        /// <summary>
        /// Zero matches nothing as a mask, so compare it by equality.
        /// </summary>
        [global::Android.Runtime.Register ("RPM_SKIP")]
        public const int RpmSkip = (int) 0;
    }
}
