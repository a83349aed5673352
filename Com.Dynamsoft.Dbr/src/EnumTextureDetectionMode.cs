/*
 * Provides the Java texture detection mode codes as C# constants and binds the Java class as a
 * managed peer. The values are 0 for TdmSkip, 1 and 2 for the two modes, and int.MinValue for
 * TdmRev. Being const, they are copied into callers at compile time. The JniPeerMembers, threshold
 * and class_ref members and the parameterless constructor all resolve through the single static
 * _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>This enum contains options for texture detection modes. </para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumTextureDetectionMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumTextureDetectionMode", DoNotGenerateAcw=true)]
	public class EnumTextureDetectionMode : global::Java.Lang.Object {
		/// <java-name>
		/// TDM_AUTO
		/// </java-name>
		[global::Android.Runtime.Register ("TDM_AUTO")]
		public const int TdmAuto = (int) 1;

		/// <java-name>
		/// TDM_GENERAL_WIDTH_CONCENTRATION
		/// </java-name>
		[global::Android.Runtime.Register ("TDM_GENERAL_WIDTH_CONCENTRATION")]
		public const int TdmGeneralWidthConcentration = (int) 2;
		/// <java-name>
		/// TDM_REV
		/// </java-name>
		[global::Android.Runtime.Register ("TDM_REV")]
		public const int TdmRev = (int) -2147483648;
		/// <java-name>
		/// TDM_SKIP
		/// </java-name>
		[global::Android.Runtime.Register ("TDM_SKIP")]
		public const int TdmSkip = (int) 0;
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Supplies the per-type member table, so lookups resolve against this Java class and not
		/// the base class.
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
		/// Returns the type _members was built with; the runtime checks the object's type against
		/// it before deciding how to dispatch a call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime wrapping constructor; transfer, such as TransferLocalRef or DoNotTransfer, tells
		/// the base class whether to take over javaReference.
		/// </summary>
		protected EnumTextureDetectionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumTextureDetectionMode", typeof (EnumTextureDetectionMode));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumTextureDetectionMode']/constructor[@name='EnumTextureDetectionMode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumTextureDetectionMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guards against creating a second Java object when a handle was already assigned
			// during base construction.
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
