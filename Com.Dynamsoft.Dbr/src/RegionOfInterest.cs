/*
 * Exposes a Java region-of-interest object as C# properties: three int fields and a Point
 * reference. Each property reads and writes the Java field through JNI on every access. The shared
 * static _members resolves the fields by "name.signature" keys. The Point setter hands over a
 * temporary local reference and deletes it once the field has been set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionOfInterest']"
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/RegionOfInterest", DoNotGenerateAcw=true)]
	public class RegionOfInterest : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionOfInterest']/field[@name='height']"
		[Register ("height")]
		public int Height {
			get {
				return _members.InstanceFields.GetInt32Value ("height.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("height.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionOfInterest']/field[@name='point']"
		[Register ("point")]
		public global::Com.Dynamsoft.Dbr.Point Point {
			get {
				// Wraps the Java Point held in the field as a managed Point peer. TransferLocalRef
				// lets GetObject release the local reference returned by GetObjectValue.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.Point> (_members.InstanceFields.GetObjectValue ("point.Lcom/dynamsoft/dbr/Point;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Gets a local reference to the Java object behind value, for the duration of the
				// SetValue call only.
				var native_value = JNIEnv.ToLocalJniHandle (value);
				// The finally block deletes the local reference whether or not SetValue succeeds.
				// The field keeps its own reference to the Point.
				try { _members.InstanceFields.SetValue ("point.Lcom/dynamsoft/dbr/Point;", this, new JniObjectReference (native_value)); } finally { global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value); }
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionOfInterest']/field[@name='roiId']"
		[Register ("roiId")]
		public int RoiId {
			get {
				// Stored as a plain int; this wrapper does not check that different objects hold
				// different ids.
				return _members.InstanceFields.GetInt32Value ("roiId.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("roiId.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionOfInterest']/field[@name='width']"
		[Register ("width")]
		public int Width {
			get {
				// Width and Height are independent Java ints; no sign or size check happens here.
				return _members.InstanceFields.GetInt32Value ("width.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("width.I", this, value);
			}
		}

		/// <summary>
		/// Class handle owned by _members and shared by all RegionOfInterest instances.
		/// </summary>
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/RegionOfInterest", typeof (RegionOfInterest));

		/// <summary>
		/// Wraps an existing Java object. The transfer value says whether this peer takes over the
		/// given reference.
		/// </summary>
		protected RegionOfInterest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionOfInterest']/constructor[@name='RegionOfInterest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RegionOfInterest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-attached handle means the Java object exists, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			var __v = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Attaching the handle here, between the two create calls, keeps the peer bound to the
			// Java object before construction finishes.
			SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
