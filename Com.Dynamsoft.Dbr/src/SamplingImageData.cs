/*
 * Exposes a Java com/dynamsoft/dbr/SamplingImageData object to managed code as a byte array plus
 * height and width ints. Each property reads or writes the Java field directly through the shared
 * static _members, using the field name and JNI signature, so nothing is held on the managed side
 * and every access crosses JNI. The parameterless constructor creates a fresh Java instance and
 * binds it. The protected constructor wraps a handle that already exists.
 */
using System;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// DoNotGenerateAcw means no Java wrapper class is emitted for this type, so it binds to the
    /// existing Java class of the registered name.
    /// </summary>
    [global::Android.Runtime.Register("com/dynamsoft/dbr/SamplingImageData", DoNotGenerateAcw = true)]
    public class SamplingImageData : global::Java.Lang.Object
    {

        [global::Android.Runtime.Register("bytes")]
        public global::System.Collections.Generic.IList<byte> Bytes
        {
            get
            {
                // GetObjectValue yields a local reference to the Java byte[]. Passing
                // TransferLocalRef lets FromJniHandle take ownership of that reference and release
                // it, so repeated reads do not pile up local references.
                return global::Android.Runtime.JavaArray<byte>.FromJniHandle(_members.InstanceFields.GetObjectValue("bytes.[B", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            set
            {
                // Builds a new local Java byte[] from the list. The finally deletes that local
                // reference even if SetValue throws, because once stored the Java object holds its
                // own reference to the array.
                IntPtr local_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue("bytes.[B", this, new global::Java.Interop.JniObjectReference(local_value));
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (local_value);
                }
            }
        }

        [global::Android.Runtime.Register("height")]
        public int Height
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("height.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("height.I", this, value);
            }
        }

        [global::Android.Runtime.Register("width")]
        public int Width
        {
            get
            {
                return _members.InstanceFields.GetInt32Value("width.I", this);
            }

            set
            {
                _members.InstanceFields.SetValue("width.I", this, value);
            }
        }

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

        protected SamplingImageData(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// One static member table per class: every field access, class handle and constructor call
        /// below resolves Java members through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
            new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/SamplingImageData", typeof (global::Com.Dynamsoft.Dbr.SamplingImageData));

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SamplingImageData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already bound, the Java object already exists, so the constructor
            // returns instead of creating a second Java instance.
            if (Handle != IntPtr.Zero)
                return;

            try {

                // Creation has three steps in this order: allocate the Java object, adopt its
                // local reference as this wrapper's handle, then run the Java ()V constructor on
                // it. FinishCreateInstance needs the handle to be set already.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
    }
}
