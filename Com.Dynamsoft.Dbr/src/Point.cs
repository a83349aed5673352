/*
 * Wraps a Java point object with two int fields, x and y, which are read and written through JNI
 * on every access via the static _members table. LineSegment and LocalizationResult return
 * instances of this type, so their endpoints and corners read coordinates live from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/Point", DoNotGenerateAcw=true)]
	public class Point : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("x")]
		public int X {
			get {
				// Coordinates are plain ints with no range check, and no local reference is
				// involved.
				return _members.InstanceFields.GetInt32Value ("x.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("x.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("y")]
		public int Y {
			get {
				return _members.InstanceFields.GetInt32Value ("y.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("y.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// All accessors and both constructors depend on this table, which is built once per type
		/// from the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/Point", typeof (Point));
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
		/// Wraps an existing Java Point reference. The transfer argument says whether this peer
		/// takes ownership of it.
		/// </summary>
		protected Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Point () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, the constructor ends without creating a Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Ownership of the new local reference passes to this peer here, before
				// FinishCreateInstance completes the Java construction.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
