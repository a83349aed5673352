/*
 * Wraps the Java enum com/dynamsoft/dbr/EnumPresetTemplate, so unlike the int-constant classes its
 * members are Java objects read over JNI on demand. Each static property fetches one static field
 * of the Java class through _members and turns the returned local reference into a managed wrapper
 * with GetObject. FromValue, ValueOf and Values call the Java static methods fromValue, valueOf
 * and values in the same way, passing any argument in a stack-allocated JNI argument block. There
 * is no public constructor, so instances come only from these lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The class EnumPresetTemplate. 
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumPresetTemplate", DoNotGenerateAcw=true)]
    public sealed class EnumPresetTemplate : global::Java.Lang.Enum {
        /// <summary>
        /// Each read does a JNI static field lookup with the descriptor NAME.Ltype; and nothing is
        /// cached on the managed side, so every read repeats the call. GetObject takes ownership of
        /// the returned local reference.
        /// </summary>
        [global::Android.Runtime.Register ("DEFAULT")]
        public static global::Com.Dynamsoft.Dbr.EnumPresetTemplate Default {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/dynamsoft/dbr/EnumPresetTemplate;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same lookup as Default; the field name in the descriptor must match the Java constant
        /// exactly or the lookup fails.
        /// </summary>
        [global::Android.Runtime.Register ("IMAGE_READ_RATE_FIRST")]
        public static global::Com.Dynamsoft.Dbr.EnumPresetTemplate ImageReadRateFirst {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (_members.StaticFields.GetObjectValue ("IMAGE_READ_RATE_FIRST.Lcom/dynamsoft/dbr/EnumPresetTemplate;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("IMAGE_SPEED_FIRST")]
        public static global::Com.Dynamsoft.Dbr.EnumPresetTemplate ImageSpeedFirst {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (_members.StaticFields.GetObjectValue ("IMAGE_SPEED_FIRST.Lcom/dynamsoft/dbr/EnumPresetTemplate;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("VIDEO_READ_RATE_FIRST")]
        public static global::Com.Dynamsoft.Dbr.EnumPresetTemplate VideoReadRateFirst {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (_members.StaticFields.GetObjectValue ("VIDEO_READ_RATE_FIRST.Lcom/dynamsoft/dbr/EnumPresetTemplate;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Like the other properties, this is a fresh JNI read each time rather than a stored
        /// value.
        /// </summary>
        [global::Android.Runtime.Register ("VIDEO_SINGLE_BARCODE")]
        public static global::Com.Dynamsoft.Dbr.EnumPresetTemplate VideoSingleBarcode {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (_members.StaticFields.GetObjectValue ("VIDEO_SINGLE_BARCODE.Lcom/dynamsoft/dbr/EnumPresetTemplate;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("VIDEO_SPEED_FIRST")]
        public static global::Com.Dynamsoft.Dbr.EnumPresetTemplate VideoSpeedFirst {
            get {
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (_members.StaticFields.GetObjectValue ("VIDEO_SPEED_FIRST.Lcom/dynamsoft/dbr/EnumPresetTemplate;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// JNI handle of the Java enum class, from _members.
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

        /// <summary>
        /// ThresholdClass and ThresholdType both come from the same _members, which keeps the Java
        /// class and this managed type paired.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The constructor is internal and the class is sealed, so instances come only from
        /// wrapping the Java enum objects returned by the lookups here.
        /// </summary>
        internal EnumPresetTemplate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumPresetTemplate", typeof (EnumPresetTemplate));

        [global::Android.Runtime.Register ("fromValue", "(I)Lcom/dynamsoft/dbr/EnumPresetTemplate;", "")]
        public static unsafe global::Com.Dynamsoft.Dbr.EnumPresetTemplate FromValue (int value)
        {
            // The id is the Java method name joined to its JNI signature: one int in, an
            // EnumPresetTemplate out.
            const string __id = "fromValue.(I)Lcom/dynamsoft/dbr/EnumPresetTemplate;";
            try {
                // One stack-allocated argument slot, which is needed only for the duration of this
                // call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // This is a static call, so no instance handle is involved; TransferLocalRef lets
                // GetObject own and release the returned reference.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumPresetTemplate']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dbr/EnumPresetTemplate;", "")]
        public static unsafe global::Com.Dynamsoft.Dbr.EnumPresetTemplate ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dbr/EnumPresetTemplate;";
            // Creates a Java string local reference from name, which this method must release.
            var native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even if valueOf throws, so the Java string reference is freed on every
                // path.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumPresetTemplate']/method[@name='values' and count(parameter)=0]"
        [Register ("values", "()[Lcom/dynamsoft/dbr/EnumPresetTemplate;", "")]
        public static unsafe global::Com.Dynamsoft.Dbr.EnumPresetTemplate[] Values ()
        {
            const string __id = "values.()[Lcom/dynamsoft/dbr/EnumPresetTemplate;";
            try {
                // The arguments pointer is null because values() takes no parameters.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // Builds a managed array of EnumPresetTemplate wrappers from the Java array and
                // takes ownership of its local reference.
                return (global::Com.Dynamsoft.Dbr.EnumPresetTemplate[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.EnumPresetTemplate));
            } finally {
            }
        }
    }
}
