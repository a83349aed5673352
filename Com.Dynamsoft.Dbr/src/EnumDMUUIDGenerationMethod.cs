/*
 * Wraps a Java class that holds two integer constants, 1 and 2, as C# consts, with a JNI peer for
 * the class itself. The consts are copied into callers at compile time and must match the Java
 * fields by hand.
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
	[global::Android.Runtime.RegisterAttribute("com/dynamsoft/dbr/EnumDMUUIDGenerationMethod", DoNotGenerateAcw = true)]
	public partial class EnumDMUUIDGenerationMethod : global::Java.Lang.Object {
		/// <summary>
		/// Returns the Java class handle from _members. The new modifier keeps code that names this
		/// type from reaching the base class's handle.
		/// </summary>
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
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the runtime's entry point for wrapping an existing Java object without invoking
		/// its Java constructor.
		/// </summary>
		protected EnumDMUUIDGenerationMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/EnumDMUUIDGenerationMethod", typeof (EnumDMUUIDGenerationMethod));

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMUUIDGenerationMethod']/field[@name='DM_UUIDGM_HARDWARE']"
		[Register ("DM_UUIDGM_HARDWARE")]
		public 
		 const int DmUuidgmHardware = 2;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMUUIDGenerationMethod']/field[@name='DM_UUIDGM_RANDOM']"
		[Register ("DM_UUIDGM_RANDOM")]
		public 
		 const int DmUuidgmRandom = 1;

		// Metadata.xml XPath constructor reference: path="/class[@name='EnumDMUUIDGenerationMethod']/constructor[@name='EnumDMUUIDGenerationMethod' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EnumDMUUIDGenerationMethod () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already bound, so only one Java object is tied to
			// this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
			// Passing GetType() rather than this class lets a managed subclass have its own Java
			// class allocated. The "()V" signature selects the no-argument Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance (@"()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
			_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}
		}

	}
}
