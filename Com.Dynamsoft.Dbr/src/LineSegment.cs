/*
 * Exposes a Java line-segment object to .NET as two Point endpoints and a byte array of confidence
 * coefficients, each kept in a Java instance field rather than in managed memory. Every get or set
 * crosses JNI through the shared static _members table, so a value read twice is fetched twice and
 * can differ if Java code writes the field in between. Instances come either from the public
 * constructor, which makes a new Java object, or from the protected handle constructor, which
 * wraps one that already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/LineSegment", DoNotGenerateAcw=true)]
	public class LineSegment : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("endPoint")]
		public global::Com.Dynamsoft.Dbr.Point? EndPoint {
			get {
				// The key pairs the Java field name with its JNI type signature, and a wrong
				// signature makes the lookup fail at run time. TransferLocalRef hands the local
				// reference from GetObjectValue to GetObject, which then owns and releases it, so
				// the caller must not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.Point> (_members.InstanceFields.GetObjectValue ("endPoint.Lcom/dynamsoft/dbr/Point;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The finally block deletes the local reference whether or not SetValue throws.
				// Once the field is set, Java holds its own reference to the Point, so dropping
				// the local one loses nothing.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("endPoint.Lcom/dynamsoft/dbr/Point;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("linesConfidenceCoefficients")]
		public IList<byte>? LinesConfidenceCoefficients {
			get {
				// The "[B" signature marks a Java byte[] field, which FromJniHandle turns into a
				// managed IList<byte>. Each read builds a new list object from the field.
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("linesConfidenceCoefficients.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("linesConfidenceCoefficients.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("startPoint")]
		public global::Com.Dynamsoft.Dbr.Point? StartPoint {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.Point> (_members.InstanceFields.GetObjectValue ("startPoint.Lcom/dynamsoft/dbr/Point;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("startPoint.Lcom/dynamsoft/dbr/Point;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/LineSegment", typeof (LineSegment));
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

		protected LineSegment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LineSegment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocation and construction are split. The new object's local reference is
				// adopted as this instance's handle before the no-argument Java constructor runs
				// on it.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
