/*
 * Gives Java instances of com/dynamsoft/dbr/DMDLSConnectionParameters a managed peer so that they
 * can be handed between C# and Java. DoNotGenerateAcw stops a Java wrapper class from being
 * created, so the Java class has to come from the Java library. The constructor is protected, so
 * managed code never creates one with new; each instance wraps an object that came from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// Managed peer of com/dynamsoft/dbr/DMDLSConnectionParameters.
	/// The binding only passes it to and from Java, so none of its Java members are bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/DMDLSConnectionParameters", DoNotGenerateAcw=true)]
	public class DMDLSConnectionParameters : global::Java.Lang.Object {

		/// <summary>
		/// One shared lookup table that ties the JNI class name to this managed type for
		/// Java.Interop's member and class lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/DMDLSConnectionParameters", typeof (DMDLSConnectionParameters));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this lets Java.Lang.Object tell calls on this exact type
		/// from calls on a managed subclass.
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
		/// The runtime calls this when a Java object of this class reaches managed code; transfer
		/// states who owns the JNI handle.
		/// </summary>
		protected DMDLSConnectionParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
