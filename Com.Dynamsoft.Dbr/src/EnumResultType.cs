/*
 * Maps the Java result-type codes to C# integer constants and binds the Java class itself as a
 * managed peer. The constants are compile-time values that C# copies into every calling assembly,
 * so changing one means rebuilding those callers. The Register names tie each constant to its Java
 * field. Everything else reads the static _members table, which resolves the Java class by its JNI
 * name, and the parameterless constructor uses that table to create a matching Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>Specifies a barcode result of which type (e.g. raw result) we'll retrieve. </para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumResultType
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumResultType", DoNotGenerateAcw=true)]
	public class EnumResultType : global::Java.Lang.Object {
		/// <java-name>
		/// RT_CANDIDATETEXt
		/// </java-name>
		[global::Android.Runtime.Register ("RT_CANDIDATETEXt")]
		public const int RTCANDIDATETEXt = (int) 2;

		/// <java-name>
		/// RT_PARTIALTEXT
		/// </java-name>
		[global::Android.Runtime.Register ("RT_PARTIALTEXT")]
		public const int RtPartialtext = (int) 3;

		/// <java-name>
		/// RT_RAWTEXT
		/// </java-name>
		[global::Android.Runtime.Register ("RT_RAWTEXT")]
		public const int RtRawtext = (int) 1;

		/// <java-name>
		/// RT_STANDARDTEXT
		/// </java-name>
		[global::Android.Runtime.Register ("RT_STANDARDTEXT")]
		public const int RtStandardtext = (int) 0;
		/// <summary>
		/// Raw JNI class handle taken from _members; new hides the base class's class_ref so
		/// lookups from this type use this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table, so every peer of this type resolves members against
			// the same Java class.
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
		/// Runtime entry point for wrapping a Java object that already exists; transfer decides
		/// whether this peer owns javaReference.
		/// </summary>
		protected EnumResultType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumResultType", typeof (EnumResultType));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumResultType']/constructor[@name='EnumResultType' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumResultType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists and this peer is being attached to
			// it, so no second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
