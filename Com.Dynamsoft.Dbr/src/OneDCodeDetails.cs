/*
 * Maps a Java details object onto .NET properties: three byte arrays, three float arrays and one
 * integer module size. Every accessor works on the Java field directly through the static _members
 * table, so no value is held in managed memory. Array accessors also create and release JNI local
 * references around each call. The public constructor makes a new Java object, while the protected
 * one wraps an existing reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/OneDCodeDetails", DoNotGenerateAcw=true)]
	public class OneDCodeDetails : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("checkDigitBytes")]
		public IList<byte>? CheckDigitBytes {
			get {
				// Each get fetches the array from the Java field again, so two reads return two
				// separate managed list objects.
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("checkDigitBytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("checkDigitBytes.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("endPatternRange")]
		public IList<float>? EndPatternRange {
			get {
				// The "[F" signature selects a Java float[] field, and the key must match the
				// field's actual element type or the lookup fails.
				return JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("endPatternRange.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converting the list yields a local reference that the finally block deletes
				// after SetValue, even when SetValue throws, so repeated writes leave no local
				// references behind.
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("endPatternRange.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("middlePatternRange")]
		public IList<float>? MiddlePatternRange {
			get {
				// The middle, start and end ranges use the same float-array pattern and differ
				// only in the key string, which must match the Java field name exactly.
				return JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("middlePatternRange.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("middlePatternRange.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("moduleSize")]
		public int ModuleSize {
			get {
				// This is a plain int field, so no local reference is made or released.
				return _members.InstanceFields.GetInt32Value ("moduleSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("moduleSize.I", this, value);
			}
		}

		[global::Android.Runtime.Register ("startCharsBytes")]
		public IList<byte>? StartCharsBytes {
			get {
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("startCharsBytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("startCharsBytes.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("startPatternRange")]
		public IList<float>? StartPatternRange {
			get {
				return JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue ("startPatternRange.[F", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("startPatternRange.[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("stopCharsBytes")]
		public IList<byte>? StopCharsBytes {
			get {
				return JavaArray<byte>.FromJniHandle (_members.InstanceFields.GetObjectValue ("stopCharsBytes.[B", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("stopCharsBytes.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			// Returns the raw JNI handle of the bound Java class, taken from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name, and every field key above is resolved
		/// against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/OneDCodeDetails", typeof (OneDCodeDetails));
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
		/// Wraps an existing Java object reference. The transfer argument tells the base class who
		/// owns it.
		/// </summary>
		protected OneDCodeDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OneDCodeDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early prevents a second Java object from being allocated when the base
			// constructor has already attached a handle.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, because that call completes
				// the "()V" construction on this object's reference.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
