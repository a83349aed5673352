/*
 * Exposes the Java class com/dynamsoft/dbr/EnumQRCodeErrorCorrectionLevel as a managed peer with
 * four int constants. Unlike most of the sibling classes, these are consecutive integers from 0 to
 * 3 rather than bits, so each one identifies a single level. The class handle and construction go
 * through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// Error Correction Level on QR Code
    /// To widen the range of barcode recognition and increase the redundancy of the code,
    /// QR Code uses a more complex error correction mechanism compared to traditional linear barcodes.
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumQRCodeErrorCorrectionLevel", DoNotGenerateAcw=true)]
    public class EnumQRCodeErrorCorrectionLevel : global::Java.Lang.Object {

        /// <summary>
        /// JNI handle of the Java class, from _members.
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
        /// Wraps an existing Java object; transfer governs who owns the reference.
        /// </summary>
        protected EnumQRCodeErrorCorrectionLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumQRCodeErrorCorrectionLevel", typeof (EnumQRCodeErrorCorrectionLevel));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumQRCodeErrorCorrectionLevel']/constructor[@name='EnumQRCodeErrorCorrectionLevel' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumQRCodeErrorCorrectionLevel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Non-zero when the Java side created the object first; in that case no new Java
            // instance is allocated.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // This wrapper takes the local reference before FinishCreateInstance completes
                // construction.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }


        /// <summary>
        /// H is 0 and L is 1, so the numeric order runs H, L, M, Q rather than alphabetical order.
        /// </summary>
        [global::Android.Runtime.Register ("QRECL_ERROR_CORRECTION_H")]
        public const int QreclErrorCorrectionH = (int) 0;


        [global::Android.Runtime.Register ("QRECL_ERROR_CORRECTION_L")]
        public const int QreclErrorCorrectionL = (int) 1;


        /// <summary>
        /// These are plain codes, not bits: L | M = 1 | 2 = 3, which equals Q, so ORing two levels
        /// yields a third.
        /// </summary>
        [global::Android.Runtime.Register ("QRECL_ERROR_CORRECTION_M")]
        public const int QreclErrorCorrectionM = (int) 2;


        [global::Android.Runtime.Register ("QRECL_ERROR_CORRECTION_Q")]
        public const int QreclErrorCorrectionQ = (int) 3;
    }
}
