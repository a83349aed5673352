/*
 * Publishes the Java scale-up mode codes as C# int constants and binds the Java class as a managed
 * peer. The values are 0, 1, 2 and 4, plus SumRev, which equals int.MinValue, the value with only
 * the sign bit set. All JNI work flows through the static _members table, built from the class's
 * JNI name and its managed type. The peer properties read from that table, and the default
 * constructor uses it to create the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>This enum contains scale up mode options.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/EnumScaleUpMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumScaleUpMode", DoNotGenerateAcw=true)]
	public class EnumScaleUpMode : global::Java.Lang.Object {
		/// <java-name>
		/// SUM_AUTO
		/// </java-name>
		[global::Android.Runtime.Register ("SUM_AUTO")]
		public const int SumAuto = (int) 1;

		/// <java-name>
		/// SUM_LINEAR_INTERPOLATION
		/// </java-name>
		[global::Android.Runtime.Register ("SUM_LINEAR_INTERPOLATION")]
		public const int SumLinearInterpolation = (int) 2;

		/// <java-name>
		/// SUM_NEAREST_NEIGHBOUR_INTERPOLATION
		/// </java-name>
		[global::Android.Runtime.Register ("SUM_NEAREST_NEIGHBOUR_INTERPOLATION")]
		public const int SumNearestNeighbourInterpolation = (int) 4;

		/// <java-name>
		/// SUM_REV
		/// </java-name>
		[global::Android.Runtime.Register ("SUM_REV")]
		public const int SumRev = (int) -2147483648;

		/// <java-name>
		/// SUM_SKIP
		/// </java-name>
		[global::Android.Runtime.Register ("SUM_SKIP")]
		public const int SumSkip = (int) 0;
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hidden from the debugger and IntelliSense; the runtime reads it to find field and method
		/// accessors for this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares the object's actual type with ThresholdType and uses ThresholdClass
		/// for non-virtual calls when a managed subclass overrides a Java method.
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

		protected EnumScaleUpMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static, so C# builds it once for the type before its first use, and all instances share
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumScaleUpMode", typeof (EnumScaleUpMode));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumScaleUpMode']/constructor[@name='EnumScaleUpMode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumScaleUpMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Allocates the Java object for the type returned by GetType(), so a subclass gets
				// its own Java class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
