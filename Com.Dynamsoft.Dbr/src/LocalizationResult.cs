/*
 * Gives .NET code read and write access to the fields of a Java result object: integer codes and
 * measurements, several strings, a byte array and an array of Point corners. No value is cached,
 * and each property goes through the static _members table to the Java field on every access.
 * Integer properties pass values directly. String and array properties create or consume JNI local
 * references, and each accessor releases them before it returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/LocalizationResult", DoNotGenerateAcw=true)]
	public class LocalizationResult : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("accompanyingTextBytes")]
		public IList<byte>? AccompanyingTextBytes {
			get {
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("accompanyingTextBytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("accompanyingTextBytes.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("angle")]
		public int Angle {
			get {
				// Integer fields need no JNI reference handling, because GetInt32Value and
				// SetValue pass the int by value and nothing has to be released.
				return _members.InstanceFields.GetInt32Value ("angle.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("angle.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("barcodeFormat")]
		public int BarcodeFormat {
			get {
				return _members.InstanceFields.GetInt32Value ("barcodeFormat.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("barcodeFormat.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("barcodeFormatString")]
		public string? BarcodeFormatString {
			get {
				// GetString converts the Java string to a .NET string and, under TransferLocalRef,
				// releases the local reference it was given.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("barcodeFormatString.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes the Java string as a local reference. Deleting it in finally
				// after SetValue keeps local references from accumulating when many fields are
				// written in one JNI frame, and the field keeps its own reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("barcodeFormatString.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("barcodeFormatString_2")]
		public string? BarcodeFormatString2 {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("barcodeFormatString_2.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("barcodeFormatString_2.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("barcodeFormat_2")]
		public int BarcodeFormat2 {
			get {
				return _members.InstanceFields.GetInt32Value ("barcodeFormat_2.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("barcodeFormat_2.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("confidence")]
		public int Confidence {
			get {
				return _members.InstanceFields.GetInt32Value ("confidence.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("confidence.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("documentName")]
		public string? DocumentName {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("documentName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("documentName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("moduleSize")]
		public int ModuleSize {
			get {
				return _members.InstanceFields.GetInt32Value ("moduleSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("moduleSize.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("pageNumber")]
		public int PageNumber {
			get {
				return _members.InstanceFields.GetInt32Value ("pageNumber.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("pageNumber.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("regionName")]
		public string? RegionName {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("regionName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("regionName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("resultCoordinateType")]
		public int ResultCoordinateType {
			get {
				return _members.InstanceFields.GetInt32Value ("resultCoordinateType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("resultCoordinateType.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("resultPoints")]
		public IList<global::Com.Dynamsoft.Dbr.Point>? ResultPoints {
			get {
				// The "[Lcom/dynamsoft/dbr/Point;" signature marks an array of Point objects. Each
				// element comes back as a managed Point peer that reads its own x and y from Java
				// each time they are accessed.
				return JavaArray<global::Com.Dynamsoft.Dbr.Point>.FromJniHandle (_members.InstanceFields.GetObjectValue ("resultPoints.[Lcom/dynamsoft/dbr/Point;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle builds a Java Point array from the list as a local reference,
				// which is released in finally after the field takes its own reference.
				IntPtr native_value = JavaArray<global::Com.Dynamsoft.Dbr.Point>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("resultPoints.[Lcom/dynamsoft/dbr/Point;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("terminatePhase")]
		public int TerminatePhase {
			get {
				return _members.InstanceFields.GetInt32Value ("terminatePhase.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("terminatePhase.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// There is one member table per class, bound to the Java class name. The
		/// name-and-signature keys used throughout this class are resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/LocalizationResult", typeof (LocalizationResult));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "ThresholdClass or ThresholdType are required by Xamarin.Android and Xamarin.iOS.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "ThresholdClass or ThresholdType are required by Xamarin.Android and Xamarin.iOS.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument tells the base class whether this
		/// peer takes over the given reference.
		/// </summary>
		protected LocalizationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LocalizationResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound a Java object, so
			// construction stops and no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets the runtime type, which may be a subclass, decide which
				// Java class is instantiated.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
