/*
 * Binds the Java class com/dynamsoft/dbr/EnumLocalizationMode as a managed peer that carries ten
 * int constants for localization modes. LmSkip is 0, and the other nine are distinct powers of two
 * from 1 to 256, so no two of them share a set bit. The class handle and the constructor resolve
 * through the static _members table. The constants are inlined into calling code and need no JNI
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The class EnumLocalizationMode. 
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumLocalizationMode", DoNotGenerateAcw=true)]
    public class EnumLocalizationMode : global::Java.Lang.Object {

        /// <summary>
        /// Class-level JNI handle from _members, identical for all instances.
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
        /// Used when wrapping an existing Java object; transfer controls ownership of the reference
        /// passed in.
        /// </summary>
        protected EnumLocalizationMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumLocalizationMode", typeof (EnumLocalizationMode));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumLocalizationMode']/constructor[@name='EnumLocalizationMode' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumLocalizationMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // This is set when the Java side created the object first, and returning keeps this
            // peer bound to that object instead of allocating another.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // GetType() is passed rather than this class so that a managed subclass is created
                // as its own Java type.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        [global::Android.Runtime.Register ("LM_AUTO")]
        public const int LmAuto = (int) 1;
        [global::Android.Runtime.Register ("LM_CENTRE")]
        public const int LmCentre = (int) 128;

        [global::Android.Runtime.Register ("LM_CONNECTED_BLOCKS")]
        public const int LmConnectedBlocks = (int) 2;

        [global::Android.Runtime.Register ("LM_LINES")]
        public const int LmLines = (int) 8;

        /// <summary>
        /// 256 is bit 8, the largest value in this set.
        /// </summary>
        [global::Android.Runtime.Register ("LM_ONED_FAST_SCAN")]
        public const int LmOnedFastScan = (int) 256;
        [global::Android.Runtime.Register ("LM_SCAN_DIRECTLY")]
        public const int LmScanDirectly = (int) 16;
        /// <summary>
        /// The only zero value; as a mask it matches nothing, so test for it with equality.
        /// </summary>
        [global::Android.Runtime.Register ("LM_SKIP")]
        public const int LmSkip = (int) 0;

        [global::Android.Runtime.Register ("LM_STATISTICS")]
        public const int LmStatistics = (int) 4;

        [global::Android.Runtime.Register ("LM_STATISTICS_MARKS")]
        public const int LmStatisticsMarks = (int) 32;

        [global::Android.Runtime.Register ("LM_STATISTICS_POSTAL_CODE")]
        public const int LmStatisticsPostalCode = (int) 64;
    }
}
