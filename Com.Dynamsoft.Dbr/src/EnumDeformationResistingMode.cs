/*
 * Maps the Java class's deformation resisting mode integers (0, 1, 2 and int.MinValue) to C#
 * consts, and gives the class a JNI peer. The values 1 and 2 are separate bits, and int.MinValue
 * is only the sign bit, so none of the non-zero values overlap. The consts are copied into callers
 * at compile time and are kept equal to the Java fields by hand.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Versioning;
using Android.Runtime;
using Com.Dynamsoft.Core;
using Java.Interop;
using Java.Lang;

namespace Com.Dynamsoft.Dbr
{
	[global::Android.Runtime.RegisterAttribute("com/dynamsoft/dbr/EnumDeformationResistingMode", DoNotGenerateAcw = true)]
	public partial class EnumDeformationResistingMode : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Returns the managed type registered with _members, which is this class rather than
			// the runtime type of the instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer flag decides whether this peer takes
		/// ownership of it or the caller keeps it.
		/// </summary>
		protected EnumDeformationResistingMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/EnumDeformationResistingMode", typeof (EnumDeformationResistingMode));

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeformationResistingMode']/field[@name='DRM_AUTO']"
		[Register ("DRM_AUTO")]
		public 
		 const int DrmAuto = 1;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeformationResistingMode']/field[@name='DRM_GENERAL']"
		[Register ("DRM_GENERAL")]
		public 
		 const int DrmGeneral = 2;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeformationResistingMode']/field[@name='DRM_REV']"
		[Register ("DRM_REV")]
		public 
		 const int DrmRev = -2147483648;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeformationResistingMode']/field[@name='DRM_SKIP']"
		[Register ("DRM_SKIP")]
		public 
		 const int DrmSkip = 0;

		// Metadata.xml XPath constructor reference: path="/class[@name='EnumDeformationResistingMode']/constructor[@name='EnumDeformationResistingMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EnumDeformationResistingMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
			var __r = _members.InstanceMethods.StartCreateInstance (@"()V", this.GetType (), null);
			// TransferLocalRef hands the JNI local reference from StartCreateInstance over to this
			// peer, which turns it into a reference that outlives the current JNI frame.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
			_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}
		}

	}
}
