/*
 * Exposes the Java class com/dynamsoft/dbr/EnumIntermediateResultSavingMode to .NET as a managed
 * peer that holds four int constants for saving intermediate results. The constants are C# const
 * fields, so callers get their values at compile time with no JNI call. JNI is used only for the
 * class handle and for constructing an instance, and both go through the static _members table
 * that every handle member here reads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// Provides saving mode for intermediate result.
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumIntermediateResultSavingMode", DoNotGenerateAcw=true)]
    public class EnumIntermediateResultSavingMode : global::Java.Lang.Object {

        /// <summary>
        /// Returns the JNI handle of the Java class itself, taken from _members, so it is the same
        /// for every instance.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Giving the base class this type's _members makes inherited member lookups resolve
        /// against the Java class named there.
        /// </summary>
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
        /// Wraps a Java object that already exists; transfer decides whether this wrapper takes
        /// over the given JNI reference.
        /// </summary>
        protected EnumIntermediateResultSavingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumIntermediateResultSavingMode", typeof (EnumIntermediateResultSavingMode));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumIntermediateResultSavingMode']/constructor[@name='EnumIntermediateResultSavingMode' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumIntermediateResultSavingMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and this peer is being
            // attached to it, so no second Java instance is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() lets a managed subclass get a matching Java instance, and the
                // handle has to be set on this peer before FinishCreateInstance runs the ()V
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// All four values are distinct powers of two (1, 2, 4, 8), so no two share a bit.
        /// </summary>
        [global::Android.Runtime.Register ("IRSM_BOTH")]
        public const int IrsmBoth = (int) 4;

        [global::Android.Runtime.Register ("IRSM_MEMORY")]
        public const int IrsmMemory = (int) 1;

        [global::Android.Runtime.Register ("IRSM_REFERENCE_MEMORY")]
        public const int IrsmReferenceMemory = (int) 8;

        [global::Android.Runtime.Register ("IRSM_FILESYSTEM")]
        public const int IrsmFilesystem = (int) 2;
    }
}
