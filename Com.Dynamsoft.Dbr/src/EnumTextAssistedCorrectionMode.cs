/*
 * Lists the Java text-assisted correction mode codes as C# constants and binds that class as a
 * managed peer. TacmSkip is 0, the other modes are 1, 2 and 4, and TacmRev is int.MinValue.
 * Because they are const, consuming assemblies compile the numbers in and must be rebuilt if one
 * changes. The peer plumbing and the default constructor share the static _members table, keyed by
 * the JNI class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>This enum contains options about text line correction</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumTextAssistedCorrectionMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumTextAssistedCorrectionMode", DoNotGenerateAcw=true)]
	public class EnumTextAssistedCorrectionMode : global::Java.Lang.Object {
		/// <java-name>
		/// TACM_AUTO
		/// </java-name>
		[global::Android.Runtime.Register ("TACM_AUTO")]
		public const int TacmAuto = (int) 1;
		/// <java-name>
		/// TACM_REV
		/// </java-name>
		[global::Android.Runtime.Register ("TACM_REV")]
		public const int TacmRev = (int) -2147483648;
		/// <java-name>
		/// TACM_SKIP
		/// </java-name>
		[global::Android.Runtime.Register ("TACM_SKIP")]
		public const int TacmSkip = (int) 0;

		/// <java-name>
		/// TACM_VERIFYING
		/// </java-name>
		[global::Android.Runtime.Register ("TACM_VERIFYING")]
		public const int TacmVerifying = (int) 2;

		/// <java-name>
		/// TACM_VERIFYING_PATCHING
		/// </java-name>
		[global::Android.Runtime.Register ("TACM_VERIFYING_PATCHING")]
		public const int TacmVerifyingPatching = (int) 4;
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overrides the base table so runtime member lookups go to this Java class instead of
		/// java.lang.Object.
		/// </summary>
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
		/// Reports the managed type registered in _members; an object whose runtime type differs
		/// from it is treated as a subclass that may override Java methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the parameters pass straight to Java.Lang.Object,
		/// which records ownership according to transfer.
		/// </summary>
		protected EnumTextAssistedCorrectionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumTextAssistedCorrectionMode", typeof (EnumTextAssistedCorrectionMode));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumTextAssistedCorrectionMode']/constructor[@name='EnumTextAssistedCorrectionMode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumTextAssistedCorrectionMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have set a handle; returning here keeps this peer
			// bound to that Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Starts creation from the JNI signature "()V", the Java no-argument constructor;
				// a signature the Java class does not declare would fail to resolve.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
