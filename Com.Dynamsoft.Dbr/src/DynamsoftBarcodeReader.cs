/*
 * Exposes Java classes of a barcode-reading library to C# as Android binding peers. There is one
 * settings object whose properties read and write Java instance fields over JNI, and six classes
 * that only carry integer constants copied from Java static fields. Each type keeps one static
 * JniPeerMembers object, keyed by its JNI class name. Field access, class_ref and both
 * constructors all go through that object. The constants are C# const, so their values are fixed
 * into calling code at build time and no Java field is read when they are used.
 */
using System;

namespace Com.Dynamsoft.Dbr
{
	/// <summary>
	/// The Obsolete attribute makes every reference to this type raise a build warning with this
	/// message. Nothing in the class checks or enforces it at run time, and every member still
	/// works.
	/// </summary>
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/DMLTSConnectionParameters", DoNotGenerateAcw=true)]
	public class DMLTSConnectionParameters : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("chargeWay")]
		public int ChargeWay {
			get {
				// The key is the field name plus its JNI type signature, where "I" means int. If
				// either part is misspelled, the lookup fails at run time, not at build time.
				return _members.InstanceFields.GetInt32Value ("chargeWay.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("chargeWay.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("handshakeCode")]
		public string HandshakeCode {
			get {
				// GetObjectValue yields a JNI local reference to the Java String. GetString with
				// TransferLocalRef converts it and takes over that local reference, so the
				// reference is released instead of piling up in the thread's local reference
				// table.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("handshakeCode.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a temporary local reference to a new Java String holding the
				// value. Once SetValue stores it, the Java field holds the string through the Java
				// object itself, so the temporary can be dropped.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("handshakeCode.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("limitedLicenseModules")]
		public global::System.Collections.IList LimitedLicenseModules {
			get {
				// FromJniHandle wraps the Java list from the field in a JavaList and receives the
				// local reference through TransferLocalRef. The caller therefore gets an IList
				// over the Java list rather than a managed array.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceFields.GetObjectValue ("limitedLicenseModules.Ljava/util/List;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle turns the IList into a local reference to a Java list. SetValue
				// stores that list in the field, and the finally block then frees the local
				// reference, as the string setters do.
				IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("limitedLicenseModules.Ljava/util/List;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("mainServerURL")]
		public string MainServerURL {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("mainServerURL.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("mainServerURL.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("maxBufferDays")]
		public int MaxBufferDays {
			get {
				return _members.InstanceFields.GetInt32Value ("maxBufferDays.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("maxBufferDays.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("organizationID")]
		public string OrganizationID {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("organizationID.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("organizationID.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("products")]
		public int Products {
			get {
				return _members.InstanceFields.GetInt32Value ("products.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("products.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("sessionPassword")]
		public string SessionPassword {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("sessionPassword.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sessionPassword.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("standbyServerURL")]
		public string StandbyServerURL {
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("standbyServerURL.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("standbyServerURL.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("uuidGenerationMethod")]
		public int UuidGenerationMethod {
			get {
				return _members.InstanceFields.GetInt32Value ("uuidGenerationMethod.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("uuidGenerationMethod.I", this, value);
			}
		}

		/// <summary>
		/// The handle of the Java class object cached in _members, the same value ThresholdClass
		/// returns. Being internal, it is visible only inside this assembly, for JNI calls that
		/// need the class rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether the new wrapper
		/// takes over the given reference or must leave it with the caller.
		/// </summary>
		protected DMLTSConnectionParameters (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One instance per class, built from the JNI class name and the managed type. It caches
		/// the class handle and the field and method IDs for all instances. Static initialization
		/// guarantees it exists before any property, class_ref or constructor reads it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/DMLTSConnectionParameters", typeof (DMLTSConnectionParameters));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DMLTSConnectionParameters () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already nonzero when the runtime attached a Java object before this body
			// ran, as when activation starts on the Java side. Returning early avoids creating a
			// second Java object for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance obtains a Java instance for GetType(), so a subclass is created
			// as its own Java type. SetHandle with TransferLocalRef turns the returned local
			// reference into the peer's own reference. This must come before FinishCreateInstance,
			// which acts on that handle.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction through the no-argument "()V" Java constructor. Only after
			// this call is the Java object fully built.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Holds three constants and no behaviour. Because they are const, a change on the Java side
	/// only reaches callers after this class and its callers are rebuilt.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumAccompanyingTextRecognitionMode", DoNotGenerateAcw=true)]
	public class EnumAccompanyingTextRecognitionMode : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("ATRM_GENERAL")]
		public const int AtrmGeneral = (int) 1;

		/// <summary>
		/// Equals int.MinValue, which is 0x80000000 with only the sign bit set. It is the only
		/// negative value here, so it sorts below the other two modes numerically.
		/// </summary>
		[global::Android.Runtime.Register ("ATRM_REV")]
		public const int AtrmRev = (int) -2147483648;

		/// <summary>
		/// Is 0, the default value of an unassigned int field, so a mode that was never set
		/// compares equal to AtrmSkip.
		/// </summary>
		[global::Android.Runtime.Register ("ATRM_SKIP")]
		public const int AtrmSkip = (int) 0;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumAccompanyingTextRecognitionMode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/EnumAccompanyingTextRecognitionMode", typeof (EnumAccompanyingTextRecognitionMode));

		/// <summary>
		/// The constants are read without an instance. Constructing one still creates a real Java
		/// object through the same start, set handle and finish sequence as
		/// DMLTSConnectionParameters.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumAccompanyingTextRecognitionMode () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// The six nonzero colour modes are distinct single bits from 1 to 32. After ORing any of them
	/// together, each can be recovered with &amp;. For example, BicmDarkOnLight | BicmLightOnDark
	/// gives 1 | 2 = 3, and (3 &amp; BicmLightOnDark) != 0 is true.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumBarcodeColourMode", DoNotGenerateAcw=true)]
	public class EnumBarcodeColourMode : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("BICM_DARK_LIGHT_MIXED")]
		public const int BicmDarkLightMixed = (int) 16;

		[global::Android.Runtime.Register ("BICM_DARK_ON_DARK")]
		public const int BicmDarkOnDark = (int) 4;

		[global::Android.Runtime.Register ("BICM_DARK_ON_LIGHT")]
		public const int BicmDarkOnLight = (int) 1;

		/// <summary>
		/// The value 32 is the highest of the single-bit colour modes. All six fit in the low six
		/// bits, 63 in total.
		/// </summary>
		[global::Android.Runtime.Register ("BICM_DARK_ON_LIGHT_DARK_SURROUNDING")]
		public const int BicmDarkOnLightDarkSurrounding = (int) 32;

		[global::Android.Runtime.Register ("BICM_LIGHT_ON_DARK")]
		public const int BicmLightOnDark = (int) 2;

		[global::Android.Runtime.Register ("BICM_LIGHT_ON_LIGHT")]
		public const int BicmLightOnLight = (int) 8;

		/// <summary>
		/// int.MinValue, bit 31, which is disjoint from the bits 1 through 32 used by the other
		/// colour modes.
		/// </summary>
		[global::Android.Runtime.Register ("BICM_REV")]
		public const int BicmRev = (int) -2147483648;

		/// <summary>
		/// Is 0: ORing it into a mask changes nothing, and ANDing anything with it gives 0, so it
		/// cannot be detected with a bit test.
		/// </summary>
		[global::Android.Runtime.Register ("BICM_SKIP")]
		public const int BicmSkip = (int) 0;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumBarcodeColourMode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/EnumBarcodeColourMode", typeof (EnumBarcodeColourMode));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumBarcodeColourMode () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Uses the same layout as the binarization modes: two single-bit values (1 and 2), a zero skip
	/// value and a sign-bit value.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumBarcodeComplementMode", DoNotGenerateAcw=true)]
	public class EnumBarcodeComplementMode : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("BCM_AUTO")]
		public const int BcmAuto = (int) 1;

		[global::Android.Runtime.Register ("BCM_GENERAL")]
		public const int BcmGeneral = (int) 2;

		/// <summary>
		/// int.MinValue again. Any combination that includes it is negative, so test it with &amp;
		/// rather than by comparing with zero.
		/// </summary>
		[global::Android.Runtime.Register ("BCM_REV")]
		public const int BcmRev = (int) -2147483648;

		[global::Android.Runtime.Register ("BCM_SKIP")]
		public const int BcmSkip = (int) 0;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumBarcodeComplementMode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/EnumBarcodeComplementMode", typeof (EnumBarcodeComplementMode));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumBarcodeComplementMode () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// Most members are single bits of one 32-bit mask. BfAll, BfGs1Databar and BfOned are unions
	/// of those bits, and BfNull is the empty mask.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumBarcodeFormat", DoNotGenerateAcw=true)]
	public class EnumBarcodeFormat : global::Java.Lang.Object {

		/// <summary>
		/// The value -31457281 is ~0x01E00000: every bit is set except bits 21 to 24 (2097152,
		/// 4194304, 8388608, 16777216). No constant in this class uses those four bits, so (BfAll
		/// &amp; f) == f holds for each of them, including BfGs1Composite's sign bit.
		/// </summary>
		[global::Android.Runtime.Register ("BF_ALL")]
		public const int BfAll = (int) -31457281;

		/// <summary>
		/// The high single bits 25 to 30 hold the two-dimensional formats. For example, BfQrCode |
		/// BfPdf417 = 67108864 + 33554432 = 100663296.
		/// </summary>
		[global::Android.Runtime.Register ("BF_AZTEC")]
		public const int BfAztec = (int) 268435456;

		[global::Android.Runtime.Register ("BF_CODABAR")]
		public const int BfCodabar = (int) 8;

		[global::Android.Runtime.Register ("BF_CODE_128")]
		public const int BfCode128 = (int) 2;

		[global::Android.Runtime.Register ("BF_CODE_39")]
		public const int BfCode39 = (int) 1;

		[global::Android.Runtime.Register ("BF_CODE_39_EXTENDED")]
		public const int BfCode39Extended = (int) 1024;

		[global::Android.Runtime.Register ("BF_CODE_93")]
		public const int BfCode93 = (int) 4;

		[global::Android.Runtime.Register ("BF_DATAMATRIX")]
		public const int BfDatamatrix = (int) 134217728;

		[global::Android.Runtime.Register ("BF_EAN_13")]
		public const int BfEan13 = (int) 32;

		[global::Android.Runtime.Register ("BF_EAN_8")]
		public const int BfEan8 = (int) 64;

		/// <summary>
		/// The sign bit, so any mask that contains it is negative. Check it with (mask &amp;
		/// BfGs1Composite) != 0; mask &gt; 0 would wrongly rule out such masks.
		/// </summary>
		[global::Android.Runtime.Register ("BF_GS1_COMPOSITE")]
		public const int BfGs1Composite = (int) -2147483648;

		/// <summary>
		/// The value 260096 is the OR of the seven GS1 DataBar bits: 2048 + 4096 + 8192 + 16384 +
		/// 32768 + 65536 + 131072. So (BfGs1Databar &amp; BfGs1DatabarLimited) != 0 is true.
		/// </summary>
		[global::Android.Runtime.Register ("BF_GS1_DATABAR")]
		public const int BfGs1Databar = (int) 260096;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_EXPANDED")]
		public const int BfGs1DatabarExpanded = (int) 32768;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_EXPANDED_STACKED")]
		public const int BfGs1DatabarExpandedStacked = (int) 65536;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_LIMITED")]
		public const int BfGs1DatabarLimited = (int) 131072;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_OMNIDIRECTIONAL")]
		public const int BfGs1DatabarOmnidirectional = (int) 2048;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_STACKED")]
		public const int BfGs1DatabarStacked = (int) 8192;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_STACKED_OMNIDIRECTIONAL")]
		public const int BfGs1DatabarStackedOmnidirectional = (int) 16384;

		[global::Android.Runtime.Register ("BF_GS1_DATABAR_TRUNCATED")]
		public const int BfGs1DatabarTruncated = (int) 4096;

		[global::Android.Runtime.Register ("BF_INDUSTRIAL_25")]
		public const int BfIndustrial25 = (int) 512;

		[global::Android.Runtime.Register ("BF_ITF")]
		public const int BfItf = (int) 16;

		[global::Android.Runtime.Register ("BF_MAXICODE")]
		public const int BfMaxicode = (int) 536870912;

		[global::Android.Runtime.Register ("BF_MICRO_PDF417")]
		public const int BfMicroPdf417 = (int) 524288;

		[global::Android.Runtime.Register ("BF_MICRO_QR")]
		public const int BfMicroQr = (int) 1073741824;

		[global::Android.Runtime.Register ("BF_MSI_CODE")]
		public const int BfMsiCode = (int) 1048576;

		/// <summary>
		/// Is 0, so no bit test can find it, and ORing it into a mask changes nothing.
		/// </summary>
		[global::Android.Runtime.Register ("BF_NULL")]
		public const int BfNull = (int) 0;

		/// <summary>
		/// The value 1050623 is 1048576 + 2047, bits 0 to 10 plus bit 20. That is the eleven
		/// constants from 1 to 1024 plus BfMsiCode. Bit 11 (2048) is not set, so BfOned contains no
		/// GS1 DataBar bit.
		/// </summary>
		[global::Android.Runtime.Register ("BF_ONED")]
		public const int BfOned = (int) 1050623;

		[global::Android.Runtime.Register ("BF_PATCHCODE")]
		public const int BfPatchcode = (int) 262144;

		[global::Android.Runtime.Register ("BF_PDF417")]
		public const int BfPdf417 = (int) 33554432;

		[global::Android.Runtime.Register ("BF_QR_CODE")]
		public const int BfQrCode = (int) 67108864;

		[global::Android.Runtime.Register ("BF_UPC_A")]
		public const int BfUpcA = (int) 128;

		[global::Android.Runtime.Register ("BF_UPC_E")]
		public const int BfUpcE = (int) 256;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumBarcodeFormat (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/EnumBarcodeFormat", typeof (EnumBarcodeFormat));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumBarcodeFormat () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// A second, separate mask. Its values overlap EnumBarcodeFormat: Bf2Dotcode = 2 equals
	/// BfCode128, and Bf2Uspsintelligentmail = 1048576 equals BfMsiCode. Once the two masks are
	/// ORed into one int, the overlapping bits can no longer be told apart.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumBarcodeFormat_2", DoNotGenerateAcw=true)]
	public class EnumBarcodeFormat_2 : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("BF2_AUSTRALIANPOST")]
		public const int Bf2Australianpost = (int) 8388608;

		[global::Android.Runtime.Register ("BF2_DOTCODE")]
		public const int Bf2Dotcode = (int) 2;

		/// <summary>
		/// Bits 0 and 1 hold the two formats outside the postal group. Bits 2 to 19 are unused by
		/// this class.
		/// </summary>
		[global::Android.Runtime.Register ("BF2_NONSTANDARD_BARCODE")]
		public const int Bf2NonstandardBarcode = (int) 1;

		[global::Android.Runtime.Register ("BF2_NULL")]
		public const int Bf2Null = (int) 0;

		[global::Android.Runtime.Register ("BF2_PLANET")]
		public const int Bf2Planet = (int) 4194304;

		/// <summary>
		/// The value 32505856 is 1048576 + 2097152 + 4194304 + 8388608 + 16777216, the OR of the
		/// five postal constants in bits 20 to 24. It excludes Bf2Dotcode and
		/// Bf2NonstandardBarcode.
		/// </summary>
		[global::Android.Runtime.Register ("BF2_POSTALCODE")]
		public const int Bf2Postalcode = (int) 32505856;

		[global::Android.Runtime.Register ("BF2_POSTNET")]
		public const int Bf2Postnet = (int) 2097152;

		[global::Android.Runtime.Register ("BF2_RM4SCC")]
		public const int Bf2Rm4scc = (int) 16777216;

		/// <summary>
		/// The value 1048576 is bit 20, the lowest of the postal bits. A test such as (mask &amp;
		/// Bf2Postalcode) != 0 is already true when only this bit is set.
		/// </summary>
		[global::Android.Runtime.Register ("BF2_USPSINTELLIGENTMAIL")]
		public const int Bf2Uspsintelligentmail = (int) 1048576;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumBarcodeFormat_2 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/EnumBarcodeFormat_2", typeof (EnumBarcodeFormat_2));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumBarcodeFormat_2 () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// The three nonzero modes are single bits, BmAuto 1, BmLocalBlock 2 and BmThreshold 4,
	/// alongside a zero skip value and a sign-bit value.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumBinarizationMode", DoNotGenerateAcw=true)]
	public class EnumBinarizationMode : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("BM_AUTO")]
		public const int BmAuto = (int) 1;

		[global::Android.Runtime.Register ("BM_LOCAL_BLOCK")]
		public const int BmLocalBlock = (int) 2;

		[global::Android.Runtime.Register ("BM_REV")]
		public const int BmRev = (int) -2147483648;

		[global::Android.Runtime.Register ("BM_SKIP")]
		public const int BmSkip = (int) 0;

		/// <summary>
		/// As a bit value, BmAuto | BmThreshold = 1 | 4 = 5, and (5 &amp; BmLocalBlock) == 0 shows
		/// that local block is absent.
		/// </summary>
		[global::Android.Runtime.Register ("BM_THRESHOLD")]
		public const int BmThreshold = (int) 4;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class is not sealed, so a subclass passes an existing handle and its ownership rule
		/// to the runtime through this constructor.
		/// </summary>
		protected EnumBinarizationMode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/EnumBinarizationMode", typeof (EnumBinarizationMode));

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumBinarizationMode () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other types: a handle the runtime already attached is kept,
			// and no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
