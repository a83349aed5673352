/*
 * Gives C# code the Java text filter mode codes as constants and wraps the Java class as a managed
 * peer. The constants are 0, 1 and 2, plus TfmRev at int.MinValue, and they are resolved at
 * compile time with no JNI call. The peer properties and the parameterless constructor all go
 * through the static _members table, created from the JNI class name and this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>This enum contains options about text line filter mode. </para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumTextFilterMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumTextFilterMode", DoNotGenerateAcw=true)]
	public class EnumTextFilterMode : global::Java.Lang.Object {
		/// <java-name>
		/// TFM_AUTO
		/// </java-name>
		[global::Android.Runtime.Register ("TFM_AUTO")]
		public const int TfmAuto = (int) 1;
		/// <java-name>
		/// TFM_GENERAL_CONTOUR
		/// </java-name>
		[global::Android.Runtime.Register ("TFM_GENERAL_CONTOUR")]
		public const int TfmGeneralContour = (int) 2;
		/// <java-name>
		/// TFM_REV
		/// </java-name>
		[global::Android.Runtime.Register ("TFM_REV")]
		public const int TfmRev = (int) -2147483648;
		/// <java-name>
		/// TFM_SKIP
		/// </java-name>
		[global::Android.Runtime.Register ("TFM_SKIP")]
		public const int TfmSkip = (int) 0;
		/// <summary>
		/// new hides the inherited class_ref, so code in this type that needs the JNI class gets
		/// this class rather than java.lang.Object.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this class as the managed type for the Java class; the runtime uses the
		/// comparison to tell a subclass with overrides from this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumTextFilterMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumTextFilterMode", typeof (EnumTextFilterMode));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumTextFilterMode']/constructor[@name='EnumTextFilterMode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumTextFilterMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already present, which means the peer is being
			// attached to an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes over the local reference with TransferLocalRef, so the peer, not this
				// method, is responsible for releasing it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
