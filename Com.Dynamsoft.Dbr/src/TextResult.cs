/*
 * Exposes a Java com/dynamsoft/dbr/TextResult object as managed properties: barcode bytes, format
 * codes and strings, text, a detailed result object, an exception message, two int flags, a
 * localization result and an array of extended results. Every accessor reads or writes the live
 * Java field through the static _members by name and JNI signature. Strings pass through
 * JNIEnv.GetString and NewString, objects through GetObject and ToLocalJniHandle, and arrays
 * through JavaArray. Each setter makes a temporary local reference and deletes it in a finally
 * once the field has been assigned.
 */
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{

    /// <summary>
    /// Binds to the existing Java TextResult class rather than emitting a Java wrapper for it.
    /// </summary>
    [global::Android.Runtime.Register("com/dynamsoft/dbr/TextResult", DoNotGenerateAcw = true)]
    public class TextResult : global::Java.Lang.Object
    {

        [global::Android.Runtime.Register("barcodeBytes")]
        public global::System.Collections.Generic.IList<byte> BarcodeBytes
        {
            get
            {
                // Reads the [B (byte array) field. TransferLocalRef hands the local reference to
                // FromJniHandle so it is released rather than leaked.
                return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue("barcodeBytes.[B", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // The managed list is turned into a new Java byte array. Its local reference only
                // has to live until SetValue stores it in the field, which is why it is deleted
                // right after.
                IntPtr local_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("barcodeBytes.[B", this, new global::Java.Interop.JniObjectReference(local_value));
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        [global::Android.Runtime.Register("barcodeFormat")]
        public int BarcodeFormat
        {
            get
            {
                // Returns the raw Java int with no mapping to any enum; callers interpret the code
                // themselves.
                return _members.InstanceFields.GetInt32Value("barcodeFormat.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("barcodeFormat.I", this, value);
            }
        }

        [global::Android.Runtime.Register("barcodeFormatString")]
        public string BarcodeFormatString
        {
            get
            {
                // The field key pairs the Java name with the Ljava/lang/String; signature.
                // GetString turns the returned local reference into a .NET string and takes
                // ownership of that reference.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("barcodeFormatString.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // NewString allocates a Java string for the value. The finally removes that local
                // reference whether or not the assignment succeeds.
                IntPtr local_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("barcodeFormatString.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference(local_value));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        /// <summary>
        /// The Java field name keeps its underscore (barcodeFormatString_2) even though the
        /// property drops it. The key must use the Java spelling or the lookup fails.
        /// </summary>
        [global::Android.Runtime.Register("barcodeFormatString_2")]
        public string BarcodeFormatString2
        {
            get
            {
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("barcodeFormatString_2.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                IntPtr local_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("barcodeFormatString_2.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference(local_value));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        [global::Android.Runtime.Register("barcodeFormat_2")]
        public int BarcodeFormat2
        {
            get
            {
                // Reads the int field barcodeFormat_2, a second format code alongside
                // BarcodeFormat.
                return _members.InstanceFields.GetInt32Value("barcodeFormat_2.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("barcodeFormat_2.I", this, value);
            }
        }

        [global::Android.Runtime.Register("barcodeText")]
        public string BarcodeText
        {
            get
            {
                // Same string path as the other text fields: the local reference is adopted by
                // GetString and released there.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("barcodeText.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                IntPtr local_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("barcodeText.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference(local_value));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        [global::Android.Runtime.Register("detailedResult")]
        public global::Java.Lang.Object DetailedResult
        {
            get
            {
                // The Java field is declared as java.lang.Object, so only a generic wrapper comes
                // back. Callers must convert it to a concrete type themselves.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceFields.GetObjectValue("detailedResult.Ljava/lang/Object;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // ToLocalJniHandle produces a fresh local reference to the wrapped Java object.
                // That reference is dropped after storing, and the field keeps its own.
                IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue("detailedResult.Ljava/lang/Object;", this, new global::Java.Interop.JniObjectReference(local_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
            }
        }

        [global::Android.Runtime.Register("exception")]
        public string Exception
        {
            get
            {
                // Despite the name, this is a Java String field holding text, not a .NET or Java
                // exception object, so reading it never throws on its own account.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("exception.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                IntPtr local_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue("exception.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference(local_value));
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        [global::Android.Runtime.Register("isDPM")]
        public int IsDPM
        {
            get
            {
                // isDPM is declared as a Java int (signature I), not a boolean, so it is exposed
                // as int and no value test is applied here.
                return _members.InstanceFields.GetInt32Value("isDPM.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("isDPM.I", this, value);
            }
        }

        [global::Android.Runtime.Register("isMirrored")]
        public int IsMirrored
        {
            get
            {
                // Also an int field; its values pass through unchanged in both directions.
                return _members.InstanceFields.GetInt32Value("isMirrored.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("isMirrored.I", this, value);
            }
        }

        [global::Android.Runtime.Register("localizationResult")]
        public global::Com.Dynamsoft.Dbr.LocalizationResult LocalizationResult
        {
            get
            {
                // Wraps the referenced Java LocalizationResult in its managed binding type.
                // TransferLocalRef lets GetObject own and release the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.LocalizationResult>(_members.InstanceFields.GetObjectValue("localizationResult.Lcom/dynamsoft/dbr/LocalizationResult;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                IntPtr local_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue("localizationResult.Lcom/dynamsoft/dbr/LocalizationResult;", this, new global::Java.Interop.JniObjectReference(local_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
				}
            }
        }

        [global::Android.Runtime.Register("results")]
        public global::System.Collections.Generic.IList<global::Com.Dynamsoft.Dbr.ExtendedResult> Results
        {
            get
            {
                // The signature [Lcom/dynamsoft/dbr/ExtendedResult; names a Java array of
                // ExtendedResult objects. FromJniHandle converts it into a managed list of their
                // wrappers.
                return global::Android.Runtime.JavaArray<global::Com.Dynamsoft.Dbr.ExtendedResult>.FromJniHandle(_members.InstanceFields.GetObjectValue("results.[Lcom/dynamsoft/dbr/ExtendedResult;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Builds a new Java ExtendedResult array from the managed elements before it is
                // stored in the field.
                IntPtr local_value = global::Android.Runtime.JavaArray<global::Com.Dynamsoft.Dbr.ExtendedResult>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("results.[Lcom/dynamsoft/dbr/ExtendedResult;", this, new global::Java.Interop.JniObjectReference(local_value));
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        /// <summary>
        /// Class handle resolved through _members; new hides the base Java.Lang.Object member of
        /// the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                // Gives the runtime the JNI class of TextResult, so calls can be told apart from
                // those on a managed subclass.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer states whether this wrapper takes over the
        /// caller's local or global reference.
        /// </summary>
        protected TextResult(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The member table keyed by the Java class name; all field and constructor lookups in this
        /// class go through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
            new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/TextResult", typeof (global::Com.Dynamsoft.Dbr.TextResult));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe TextResult () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // When a handle has already been bound, the Java object exists, so no second instance
            // is made.
            if (Handle != IntPtr.Zero)
                return;

            try {

                // Allocates the Java object for the runtime type, adopts its local reference as
                // this wrapper's handle, and only then runs the ()V constructor. That constructor
                // call needs the handle to be in place first.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
