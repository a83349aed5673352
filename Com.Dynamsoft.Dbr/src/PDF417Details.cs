/*
 * Exposes four integer fields of a Java PDF417 details object (columns, rows, error-correction
 * level and module size) as read/write .NET properties. Every get and set calls into JNI through
 * the static _members table, so values live only on the Java side and a change made there shows up
 * on the next read. All fields are ints, so no accessor creates or releases a JNI local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/PDF417Details", DoNotGenerateAcw=true)]
	public class PDF417Details : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("columns")]
		public int Columns {
			get {
				// The key "columns.I" names the Java field and its JNI type, int. Both parts must
				// match the Java class, or the lookup fails at run time.
				return _members.InstanceFields.GetInt32Value ("columns.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("columns.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("errorCorrectionLevel")]
		public int ErrorCorrectionLevel {
			get {
				return _members.InstanceFields.GetInt32Value ("errorCorrectionLevel.I", this);
			}
			set {
				// The value is stored as given, and this accessor checks no range.
				_members.InstanceFields.SetValue ("errorCorrectionLevel.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("moduleSize")]
		public int ModuleSize {
			get {
				return _members.InstanceFields.GetInt32Value ("moduleSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("moduleSize.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("rows")]
		public int Rows {
			get {
				return _members.InstanceFields.GetInt32Value ("rows.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("rows.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/PDF417Details", typeof (PDF417Details));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "ThresholdClass or ThresholdType are required by Xamarin.Android and Xamarin.iOS.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the same class handle as class_ref, taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "ThresholdClass or ThresholdType are required by Xamarin.Android and Xamarin.iOS.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object instead of making a new one.
		/// </summary>
		protected PDF417Details (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PDF417Details () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here if a Java object is already bound, so no second one is created for this
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance obtains the Java object. SetHandle then makes this peer own
				// its local reference before FinishCreateInstance completes construction with the
				// "()V" constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
