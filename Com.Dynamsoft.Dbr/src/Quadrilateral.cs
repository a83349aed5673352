/*
 * Wraps a Java object whose only field is an array of Point objects. The array is exposed as an
 * IList<Point> and converted to and from the Java array through JNI on each get and set. The
 * shared static _members supplies the field access and the Java class handle, and the two
 * constructors either create a new Java object or wrap an existing handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='Quadrilateral']"
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/Quadrilateral", DoNotGenerateAcw=true)]
	public class Quadrilateral : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='Quadrilateral']/field[@name='points']"
		[Register ("points")]
		public global::System.Collections.Generic.IList<global::Com.Dynamsoft.Dbr.Point> Points {
			get {
				// "[Lcom/dynamsoft/dbr/Point;" is the JNI signature of an array of Point objects.
				// FromJniHandle turns it into a list of Point peers and, through TransferLocalRef,
				// releases the local reference it was given. No count of points is enforced here.
				return global::Android.Runtime.JavaArray<global::Com.Dynamsoft.Dbr.Point>.FromJniHandle (_members.InstanceFields.GetObjectValue ("points.[Lcom/dynamsoft/dbr/Point;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Builds a Java Point[] from the managed list's elements and returns a local
				// reference to it, which the next line deletes after the field is set.
				var native_value = global::Android.Runtime.JavaArray<global::Com.Dynamsoft.Dbr.Point>.ToLocalJniHandle (value);
				try { _members.InstanceFields.SetValue ("points.[Lcom/dynamsoft/dbr/Point;", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/Quadrilateral", typeof (Quadrilateral));

		/// <summary>
		/// Used when the runtime needs a managed Quadrilateral for a Java object that already
		/// exists.
		/// </summary>
		protected Quadrilateral (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='Quadrilateral']/constructor[@name='Quadrilateral' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Quadrilateral () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Creating for GetType() rather than for Quadrilateral keeps a derived managed type
			// tied to its own Java class.
			var __v = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
