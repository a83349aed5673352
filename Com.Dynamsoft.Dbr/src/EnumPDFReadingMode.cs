/*
 * Represents the Java class com/dynamsoft/dbr/EnumPDFReadingMode in .NET as a peer with four int
 * constants for PDF reading modes. Three of them occupy the low bits 1, 2 and 4, and PdfrmRev
 * occupies the sign bit alone. Only the class handle and construction use JNI, through the static
 * _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The class EnumPDFReadingMode.
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumPDFReadingMode", DoNotGenerateAcw=true)]
    public class EnumPDFReadingMode : global::Java.Lang.Object {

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

        protected EnumPDFReadingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Every handle getter and the constructor resolve through this table, which is keyed by
        /// the Java class name.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumPDFReadingMode", typeof (EnumPDFReadingMode));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumPDFReadingMode']/constructor[@name='EnumPDFReadingMode' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumPDFReadingMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Non-zero here means a Java object is already attached, so construction is skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // TransferLocalRef hands the fresh local reference to this wrapper, which then
                // owns it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// The three low values do not overlap: PdfrmAuto | PdfrmVector | PdfrmRaster = 1 | 2 | 4 =
        /// 7.
        /// </summary>
        [global::Android.Runtime.Register ("PDFRM_AUTO")]
        public const int PdfrmAuto = (int) 1;

        [global::Android.Runtime.Register ("PDFRM_RASTER")]
        public const int PdfrmRaster = (int) 4;
        /// <summary>
        /// 0x80000000 is a uint literal above int.MaxValue, so the constant cast needs unchecked.
        /// The result is int.MinValue, -2147483648, which is negative and has only bit 31 set.
        /// </summary>
        [global::Android.Runtime.Register ("PDFRM_REV")]
        public const int PdfrmRev = unchecked ((int) 0x80000000);

        [global::Android.Runtime.Register ("PDFRM_VECTOR")]
        public const int PdfrmVector = (int) 2;
    }
}
