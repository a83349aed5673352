/*
 * Binds the Java class com/dynamsoft/dbr/EnumProduct as a managed peer with six int constants for
 * products. Five of them are single bits (1, 2, 4, 8 and 16). ProdAll is 65535, which has all of
 * bits 0 to 15 set and so contains every other value here. As with the other constant classes,
 * only construction and the class handle use JNI, through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The class EnumProduct. 
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumProduct", DoNotGenerateAcw=true)]
    public class EnumProduct : global::Java.Lang.Object {

        /// <summary>
        /// Class-level JNI handle, shared by every instance.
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

        protected EnumProduct (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumProduct", typeof (EnumProduct));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumProduct']/constructor[@name='EnumProduct' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumProduct () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when the Java object already exists and this peer is only being
            // attached to it.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // GetType() lets a managed subclass be created as its own Java type, and ()V is
                // the constructor signature.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        /// <summary>
        /// 65535 = 0xFFFF. For example, ProdAll &amp; ProdDce = 65535 &amp; 8 = 8, so a bit test
        /// against ProdAll succeeds for each single-product value.
        /// </summary>
        [global::Android.Runtime.Register ("PROD_ALL")]
        public const int ProdAll = (int) 65535;

        /// <summary>
        /// The five single-product values are 1, 2, 4, 8 and 16, one bit each.
        /// </summary>
        [global::Android.Runtime.Register ("PROD_DBR")]
        public const int ProdDbr = (int) 1;

        [global::Android.Runtime.Register ("PROD_DCE")]
        public const int ProdDce = (int) 8;

        [global::Android.Runtime.Register ("PROD_DLR")]
        public const int ProdDlr = (int) 2;
        [global::Android.Runtime.Register ("PROD_DPS")]
        public const int ProdDps = (int) 16;

        [global::Android.Runtime.Register ("PROD_DWT")]
        public const int ProdDwt = (int) 4;
    }
}
