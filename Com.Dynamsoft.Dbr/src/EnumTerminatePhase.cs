/*
 * Exposes as C# constants the decoding phases at which processing can stop, and binds the matching
 * Java class as a managed peer. The six values 1, 2, 4, 8, 16 and 32 are each a distinct power of
 * two, so no two share a bit. The constants never touch JNI. The peer members and the
 * parameterless constructor go through the shared static _members table, which is keyed by the JNI
 * class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>This enum contains phases where the decoding process can be terminated.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumTerminatePhase
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumTerminatePhase", DoNotGenerateAcw=true)]
	public class EnumTerminatePhase : global::Java.Lang.Object {
		/// <java-name>
		/// TP_BARCODE_LOCALIZED
		/// </java-name>
		[global::Android.Runtime.Register ("TP_BARCODE_LOCALIZED")]
		public const int TpBarcodeLocalized = (int) 8;

		/// <java-name>
		/// TP_BARCODE_RECOGNIZED
		/// </java-name>
		[global::Android.Runtime.Register ("TP_BARCODE_RECOGNIZED")]
		public const int TpBarcodeRecognized = (int) 32;

		/// <java-name>
		/// TP_BARCODE_TYPE_DETERMINED
		/// </java-name>
		[global::Android.Runtime.Register ("TP_BARCODE_TYPE_DETERMINED")]
		public const int TpBarcodeTypeDetermined = (int) 16;

		/// <java-name>
		/// TP_IMAGE_BINARIZED
		/// </java-name>
		[global::Android.Runtime.Register ("TP_IMAGE_BINARIZED")]
		public const int TpImageBinarized = (int) 4;

		/// <java-name>
		/// TP_IMAGE_PREPROCESSED
		/// </java-name>
		[global::Android.Runtime.Register ("TP_IMAGE_PREPROCESSED")]
		public const int TpImagePreprocessed = (int) 2;

		/// <java-name>
		/// TP_REGION_PREDECTED
		/// </java-name>
		[global::Android.Runtime.Register ("TP_REGION_PREDECTED")]
		public const int TpRegionPredected = (int) 1;
		/// <summary>
		/// Backs JNI calls that need this Java class's handle; the handle is read from _members on
		/// each access and is not cached here.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle as class_ref; the runtime uses it when a call must go to this Java
			// class's implementation rather than an override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime build a peer around a Java reference it already holds; the base
		/// constructor stores the handle as transfer directs.
		/// </summary>
		protected EnumTerminatePhase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumTerminatePhase", typeof (EnumTerminatePhase));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumTerminatePhase']/constructor[@name='EnumTerminatePhase' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumTerminatePhase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference from StartCreateInstance to this
				// peer, which takes ownership of it, so it is not deleted separately.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Invokes the Java no-argument constructor on the allocated object; it comes after
				// SetHandle so the object is already linked to this peer while the constructor
				// runs.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
