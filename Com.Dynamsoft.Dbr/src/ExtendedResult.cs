using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>Extensible for scenarios which should return more detailed results, such as text,line. </para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/ExtendedResult
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/ExtendedResult", DoNotGenerateAcw=true)]
	public class ExtendedResult : global::Java.Lang.Object {
		/// <summary>
		/// <para>The accompanying binary data of barcode result</para>
		/// </summary>
		/// <java-name>
		/// accompanyingTextBytes
		/// </java-name>
		[global::Android.Runtime.Register ("accompanyingTextBytes")]
		public global::System.Collections.Generic.IList<byte> AccompanyingTextBytes {
			get {
				// Reads the byte[] field as a JNI reference; the handle goes to the next line,
				// which owns it from then on.
				global::System.IntPtr __ret = _members.InstanceFields.GetObjectValue ("accompanyingTextBytes.[B", this).Handle;
				// TransferLocalRef makes the wrapper take over the local reference, so no separate
				// DeleteLocalRef is needed.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java byte array from the managed list and returns a local reference
				// that this method must delete.
				global::System.IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("accompanyingTextBytes.[B", this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so the local reference is always freed; the
					// Java field keeps its own reference to the array.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>The barcode format</para>
		/// </summary>
		/// <java-name>
		/// barcodeFormat
		/// </java-name>
		[global::Android.Runtime.Register ("barcodeFormat")]
		public int BarcodeFormat {
			get {
				// Int fields use the signature "I" and need no reference handling: the value comes
				// back as a plain int.
				return _members.InstanceFields.GetInt32Value ("barcodeFormat.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("barcodeFormat.I", this, value);
			}
		}

		/// <summary>
		/// <para>The barcode format string</para>
		/// </summary>
		/// <java-name>
		/// barcodeFormatString
		/// </java-name>
		[global::Android.Runtime.Register ("barcodeFormatString")]
		public string BarcodeFormatString {
			get {
				// Same pattern as the byte arrays, with the signature Ljava/lang/String;; the
				// local reference is passed to GetString below.
				global::System.IntPtr __ret = _members.InstanceFields.GetObjectValue ("barcodeFormatString.Ljava/lang/String;", this).Handle;
				// Converts the Java string to a managed string and takes over the local reference
				// through TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Creates a temporary Java string for the value; it is deleted in the finally
				// block once the field holds its own reference.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("barcodeFormatString.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>The extended barcode format string</para>
		/// </summary>
		/// <java-name>
		/// barcodeFormatString_2
		/// </java-name>
		[global::Android.Runtime.Register ("barcodeFormatString_2")]
		public string BarcodeFormatString2 {
			get {
				// Reads a separate Java field, barcodeFormatString_2; the C# name drops the
				// underscore, but the JNI name must keep it.
				global::System.IntPtr __ret = _members.InstanceFields.GetObjectValue ("barcodeFormatString_2.Ljava/lang/String;", this).Handle;
				return global::Android.Runtime.JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("barcodeFormatString_2.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>The extended barcode format</para>
		/// </summary>
		/// <java-name>
		/// barcodeFormat_2
		/// </java-name>
		[global::Android.Runtime.Register ("barcodeFormat_2")]
		public int BarcodeFormat2 {
			get {
				// Backed by barcodeFormat_2, a different field from the one behind BarcodeFormat,
				// so the two can hold different values.
				return _members.InstanceFields.GetInt32Value ("barcodeFormat_2.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("barcodeFormat_2.I", this, value);
			}
		}

		/// <summary>
		/// <para>Gets the barcode result as a byte array.</para>
		/// </summary>
		/// <java-name>
		/// bytes
		/// </java-name>
		[global::Android.Runtime.Register ("bytes")]
		public global::System.Collections.Generic.IList<byte> Bytes {
			get {
				// Same byte[] handling as AccompanyingTextBytes, against the field named bytes.
				global::System.IntPtr __ret = _members.InstanceFields.GetObjectValue ("bytes.[B", this).Handle;
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("bytes.[B", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// <para>This datamember returns confidence about how clear the source image is.</para>
		/// </summary>
		/// <java-name>
		/// clarity
		/// </java-name>
		[global::Android.Runtime.Register ("clarity")]
		public int Clarity {
			get {
				return _members.InstanceFields.GetInt32Value ("clarity.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("clarity.I", this, value);
			}
		}

		/// <summary>
		/// <para>This datamember returns confidence of all possible barcode type.</para>
		/// </summary>
		/// <java-name>
		/// confidence
		/// </java-name>
		[global::Android.Runtime.Register ("confidence")]
		public int Confidence {
			get {
				return _members.InstanceFields.GetInt32Value ("confidence.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("confidence.I", this, value);
			}
		}

		/// <summary>
		/// <para>This datamember returns confidence of deformation. </para>
		/// </summary>
		/// <java-name>
		/// deformation
		/// </java-name>
		[global::Android.Runtime.Register ("deformation")]
		public int Deformation {
			get {
				return _members.InstanceFields.GetInt32Value ("deformation.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("deformation.I", this, value);
			}
		}

		/// <java-name>
		/// detailedResult
		/// </java-name>
		[global::Android.Runtime.Register ("detailedResult")]
		public global::Java.Lang.Object DetailedResult {
			get {
				global::System.IntPtr __ret = _members.InstanceFields.GetObjectValue ("detailedResult.Ljava/lang/Object;", this).Handle;
				// The Java field is typed java.lang.Object, so the getter yields a generic peer;
				// getting a more specific binding type needs a further conversion by the caller.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Takes a local reference to the Java object behind the managed value, released in
				// the finally block after the store.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("detailedResult.Ljava/lang/Object;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <java-name>
		/// resultType
		/// </java-name>
		[global::Android.Runtime.Register ("resultType")]
		public int ResultType {
			get {
				// Any int is stored as given; the setter does no range check against the result
				// type codes.
				return _members.InstanceFields.GetInt32Value ("resultType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("resultType.I", this, value);
			}
		}

		/// <java-name>
		/// samplingImage
		/// </java-name>
		[global::Android.Runtime.Register ("samplingImage")]
		public global::Com.Dynamsoft.Dbr.SamplingImageData SamplingImage {
			get {
				global::System.IntPtr __ret = _members.InstanceFields.GetObjectValue ("samplingImage.Lcom/dynamsoft/dbr/SamplingImageData;", this).Handle;
				// Wraps the returned reference as a SamplingImageData peer and takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.SamplingImageData> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("samplingImage.Lcom/dynamsoft/dbr/SamplingImageData;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// JNI handle of the ExtendedResult Java class, looked up through _members; new hides the
		/// base member.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime together with ThresholdType to choose between virtual and
		/// non-virtual dispatch for a managed subclass.
		/// </summary>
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
		/// Lets the runtime wrap a Java ExtendedResult it already holds; transfer sets ownership of
		/// javaReference.
		/// </summary>
		protected ExtendedResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Keyed by the JNI class name and this type; every field accessor above resolves its name
		/// and signature through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/ExtendedResult", typeof (ExtendedResult));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='ExtendedResult']/constructor[@name='ExtendedResult' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ExtendedResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means this peer is being attached to an existing Java object,
			// so nothing new is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the new local reference before the constructor runs, so the
				// Java object is linked to this peer first.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation by running the Java no-argument constructor, matching the
				// "()V" signature passed to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
