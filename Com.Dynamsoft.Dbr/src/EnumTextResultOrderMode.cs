/*
 * Exposes the Java text result order mode codes as C# constants and binds the Java class as a
 * managed peer. TromConfidence, TromPosition and TromFormat are 1, 2 and 4, each a single distinct
 * bit. TromSkip is 0 and TromRev is int.MinValue. The static _members table, keyed by the JNI
 * class name, serves every JNI lookup that the peer members and the default constructor make.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>This enum contains text result order mode options. </para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumTextResultOrderMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumTextResultOrderMode", DoNotGenerateAcw=true)]
	public class EnumTextResultOrderMode : global::Java.Lang.Object {
		/// <java-name>
		/// TROM_CONFIDENCE
		/// </java-name>
		[global::Android.Runtime.Register ("TROM_CONFIDENCE")]
		public const int TromConfidence = (int) 1;
		/// <java-name>
		/// TROM_FORMAT
		/// </java-name>
		[global::Android.Runtime.Register ("TROM_FORMAT")]
		public const int TromFormat = (int) 4;

		/// <java-name>
		/// TROM_POSITION
		/// </java-name>
		[global::Android.Runtime.Register ("TROM_POSITION")]
		public const int TromPosition = (int) 2;
		/// <java-name>
		/// TROM_REV
		/// </java-name>
		[global::Android.Runtime.Register ("TROM_REV")]
		public const int TromRev = (int) -2147483648;
		/// <java-name>
		/// TROM_SKIP
		/// </java-name>
		[global::Android.Runtime.Register ("TROM_SKIP")]
		public const int TromSkip = (int) 0;
		/// <summary>
		/// Raw handle of the Java class object, read through _members on each access.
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
		/// The attributes keep this runtime hook out of the debugger and editor; the runtime uses
		/// the handle for calls that must reach this Java class's own implementation.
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
		/// Peer constructor for an already existing Java object; it does no JNI work itself and
		/// leaves the handle to the base class.
		/// </summary>
		protected EnumTextResultOrderMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumTextResultOrderMode", typeof (EnumTextResultOrderMode));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumTextResultOrderMode']/constructor[@name='EnumTextResultOrderMode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumTextResultOrderMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passing GetType() rather than this class means a derived managed type is created
				// with its own registered Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Calls the Java constructor after the handle is set, completing the object that
				// StartCreateInstance began.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
