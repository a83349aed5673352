/*
 * Mirrors the public fields of a Java runtime-settings class as C# properties and keeps no managed
 * copy, so every get and set reads or writes the Java field through JNI at that moment. All
 * instances share the static _members object, which holds the Java class lookup and performs each
 * field access by a "name.signature" key. Plain int fields go straight through GetInt32Value and
 * SetValue. The five int-array fields are converted with JavaArray<int>, and FurtherModes and
 * Region wrap the referenced Java objects in their managed peer types. Setters that pass a
 * reference create a temporary local reference and delete it once the field is set.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']"
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/PublicRuntimeSettings", DoNotGenerateAcw=true)]
	public class PublicRuntimeSettings : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='barcodeFormatIds']"
		[Register ("barcodeFormatIds")]
		public int BarcodeFormatIds {
			get {
				// The key is the Java field name, a dot, then its JNI type signature. Here "I"
				// marks a 32-bit Java int, which maps to C# int with no conversion. Each read goes
				// to the live Java object, so a value changed on the Java side is seen on the next
				// get.
				return _members.InstanceFields.GetInt32Value ("barcodeFormatIds.I", this);
			}
			set {
				// Writes straight into the Java field with no range check, so any int, including
				// zero or a negative number, is stored as given.
				_members.InstanceFields.SetValue ("barcodeFormatIds.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='barcodeFormatIds_2']"
		[Register ("barcodeFormatIds_2")]
		public int BarcodeFormatIds2 {
			get {
				// The managed name drops the underscore, but the key must keep the Java spelling
				// "barcodeFormatIds_2". A key whose name or signature matches no Java field is
				// only found out at run time, when the property is used.
				return _members.InstanceFields.GetInt32Value ("barcodeFormatIds_2.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("barcodeFormatIds_2.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='barcodeZoneMinDistanceToImageBorders']"
		[Register ("barcodeZoneMinDistanceToImageBorders")]
		public int BarcodeZoneMinDistanceToImageBorders {
			get {
				return _members.InstanceFields.GetInt32Value ("barcodeZoneMinDistanceToImageBorders.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("barcodeZoneMinDistanceToImageBorders.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='binarizationModes']"
		[Register ("binarizationModes")]
		public global::System.Collections.Generic.IList<int> BinarizationModes {
			get {
				// "[I" is the JNI signature of a Java int[]. GetObjectValue yields a local
				// reference to the array, and FromJniHandle turns it into a managed IList<int>.
				// TransferLocalRef gives that call the local reference to release, so repeated
				// reads do not pile up references.
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("binarizationModes.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java int[] from the managed list and returns a local JNI reference to
				// it, which this setter owns and must delete.
				var native_value = JavaArray<int>.ToLocalJniHandle (value);
				// Once SetValue has stored the array, the Java field holds its own reference, so
				// deleting the local one does not free the array. The finally block deletes it
				// even when SetValue throws. This matters because local references are a limited
				// resource within a native frame.
				try { _members.InstanceFields.SetValue ("binarizationModes.[I", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='deblurLevel']"
		[Register ("deblurLevel")]
		public int DeblurLevel {
			get {
				return _members.InstanceFields.GetInt32Value ("deblurLevel.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("deblurLevel.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='deblurModes']"
		[Register ("deblurModes")]
		public global::System.Collections.Generic.IList<int> DeblurModes {
			get {
				// Same conversion as BinarizationModes. To change the Java array, assign a whole
				// list through the setter below.
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("deblurModes.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JavaArray<int>.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("deblurModes.[I", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='expectedBarcodesCount']"
		[Register ("expectedBarcodesCount")]
		public int ExpectedBarcodesCount {
			get {
				return _members.InstanceFields.GetInt32Value ("expectedBarcodesCount.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("expectedBarcodesCount.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='furtherModes']"
		[Register ("furtherModes")]
		public global::Com.Dynamsoft.Dbr.FurtherModes FurtherModes {
			get {
				// The "L...;" signature marks an object field. GetObject turns the local reference
				// into a managed FurtherModes peer and takes over that reference because of
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.FurtherModes> (_members.InstanceFields.GetObjectValue ("furtherModes.Lcom/dynamsoft/dbr/FurtherModes;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// JNIEnv.ToLocalJniHandle gives a local reference to the Java object behind value,
				// and SetValue makes the field point at that object.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("furtherModes.Lcom/dynamsoft/dbr/FurtherModes;", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='intermediateResultSavingMode']"
		[Register ("intermediateResultSavingMode")]
		public int IntermediateResultSavingMode {
			get {
				return _members.InstanceFields.GetInt32Value ("intermediateResultSavingMode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("intermediateResultSavingMode.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='intermediateResultTypes']"
		[Register ("intermediateResultTypes")]
		public int IntermediateResultTypes {
			get {
				return _members.InstanceFields.GetInt32Value ("intermediateResultTypes.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("intermediateResultTypes.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='localizationModes']"
		[Register ("localizationModes")]
		public global::System.Collections.Generic.IList<int> LocalizationModes {
			get {
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("localizationModes.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JavaArray<int>.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("localizationModes.[I", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='maxAlgorithmThreadCount']"
		[Register ("maxAlgorithmThreadCount")]
		public int MaxAlgorithmThreadCount {
			get {
				return _members.InstanceFields.GetInt32Value ("maxAlgorithmThreadCount.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("maxAlgorithmThreadCount.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='minBarcodeTextLength']"
		[Register ("minBarcodeTextLength")]
		public int MinBarcodeTextLength {
			get {
				return _members.InstanceFields.GetInt32Value ("minBarcodeTextLength.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("minBarcodeTextLength.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='minResultConfidence']"
		[Register ("minResultConfidence")]
		public int MinResultConfidence {
			get {
				return _members.InstanceFields.GetInt32Value ("minResultConfidence.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("minResultConfidence.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='pdfRasterDPI']"
		[Register ("pdfRasterDPI")]
		public int PdfRasterDPI {
			get {
				return _members.InstanceFields.GetInt32Value ("pdfRasterDPI.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("pdfRasterDPI.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='pdfReadingMode']"
		[Register ("pdfReadingMode")]
		public int PdfReadingMode {
			get {
				return _members.InstanceFields.GetInt32Value ("pdfReadingMode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("pdfReadingMode.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='region']"
		[Register ("region")]
		public global::Com.Dynamsoft.Dbr.RegionDefinition Region {
			get {
				// Returns a RegionDefinition peer for the object in the field. When no peer exists
				// yet for that Java object, the runtime builds one through RegionDefinition's
				// protected (IntPtr, JniHandleOwnership) constructor.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.RegionDefinition> (_members.InstanceFields.GetObjectValue ("region.Lcom/dynamsoft/dbr/RegionDefinition;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JNIEnv.ToLocalJniHandle (value);
				// Same pattern as the FurtherModes setter: the local reference lives only for the
				// SetValue call and is deleted in finally on success or failure.
				try { _members.InstanceFields.SetValue ("region.Lcom/dynamsoft/dbr/RegionDefinition;", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='resultCoordinateType']"
		[Register ("resultCoordinateType")]
		public int ResultCoordinateType {
			get {
				return _members.InstanceFields.GetInt32Value ("resultCoordinateType.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("resultCoordinateType.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='returnBarcodeZoneClarity']"
		[Register ("returnBarcodeZoneClarity")]
		public int ReturnBarcodeZoneClarity {
			get {
				return _members.InstanceFields.GetInt32Value ("returnBarcodeZoneClarity.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("returnBarcodeZoneClarity.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='scaleDownThreshold']"
		[Register ("scaleDownThreshold")]
		public int ScaleDownThreshold {
			get {
				return _members.InstanceFields.GetInt32Value ("scaleDownThreshold.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("scaleDownThreshold.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='scaleUpModes']"
		[Register ("scaleUpModes")]
		public global::System.Collections.Generic.IList<int> ScaleUpModes {
			get {
				// Like the other array getters, each read makes a fresh conversion from the Java
				// int[] held at that moment.
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("scaleUpModes.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JavaArray<int>.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("scaleUpModes.[I", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='terminatePhase']"
		[Register ("terminatePhase")]
		public int TerminatePhase {
			get {
				return _members.InstanceFields.GetInt32Value ("terminatePhase.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("terminatePhase.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='textResultOrderModes']"
		[Register ("textResultOrderModes")]
		public global::System.Collections.Generic.IList<int> TextResultOrderModes {
			get {
				// "textResultOrderModes.[I" must match the Java field exactly; the managed name is
				// only the Register mapping above.
				return JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("textResultOrderModes.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var native_value = JavaArray<int>.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("textResultOrderModes.[I", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/field[@name='timeout']"
		[Register ("timeout")]
		public int Timeout {
			get {
				return _members.InstanceFields.GetInt32Value ("timeout.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("timeout.I", this, value);
			}
		}

		/// <summary>
		/// Handle of the Java class that _members resolved from the registered class name. It is
		/// shared by every instance and owned by _members, so callers use it without releasing it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this class's _members, so field and constructor lookups
		/// the base makes resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle to the base class. It is taken from the same _members as
		/// class_ref, so both give the same handle.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, here PublicRuntimeSettings, alongside
		/// the Java class from ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once per type by the static initializer from the JNI class name and the managed
		/// type. Every property, the constructor and the overrides above depend on this single
		/// object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/PublicRuntimeSettings", typeof (PublicRuntimeSettings));

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value tells whether this peer
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected PublicRuntimeSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='PublicRuntimeSettings']/constructor[@name='PublicRuntimeSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PublicRuntimeSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so normally no handle is set. If one is already
			// attached when the body runs, a Java object exists, and creating another would leave
			// this peer pointing at the wrong one.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a constructor that takes no arguments and returns
			// nothing.
			const string __id = "()V";

			// Passing GetType() instead of this class makes the Java object for the actual managed
			// type, so a derived type gets its own Java class.
			var __v = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle is attached between the start and finish calls, so the peer already
			// refers to the Java object when FinishCreateInstance runs. TransferLocalRef lets the
			// peer take over the local reference.
			SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same "()V" signature, on this now-attached peer.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
