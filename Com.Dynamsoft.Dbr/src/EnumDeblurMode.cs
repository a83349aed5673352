/*
 * Publishes the Java class's deblur mode integers as C# consts, alongside a JNI peer for the
 * class. Apart from 0, every value is a single distinct bit: 1, 2, 4 and so on up to 256, plus
 * int.MinValue, which is only the sign bit. Because no two of them share a bit, values ORed
 * together can be split back into their parts; for example, 1 | 64 = 65. The consts are copied in
 * at compile time and are tied to Java only by their Register names.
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
	[global::Android.Runtime.RegisterAttribute("com/dynamsoft/dbr/EnumDeblurMode", DoNotGenerateAcw = true)]
	public partial class EnumDeblurMode : global::Java.Lang.Object {
		/// <summary>
		/// The value is the JNI class handle, not a managed Type, and it comes from _members on
		/// every read.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Base members that call into Java use this table, so it must name this class for
			// those calls to reach the right Java type.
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
			// This is the managed type the binding ends at. An instance whose GetType() differs
			// from it is a managed subclass as far as the runtime is concerned.
			get { return _members.ManagedPeerType; }
		}

		protected EnumDeblurMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Being static and readonly, one table per class is built during type initialisation,
		/// before any property above or the constructor can read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/EnumDeblurMode", typeof (EnumDeblurMode));

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_BASED_ON_LOC_BIN']"
		[Register ("DM_BASED_ON_LOC_BIN")]
		public 
		 const int DmBasedOnLocBin = 128;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_DEEP_ANALYSIS']"
		[Register ("DM_DEEP_ANALYSIS")]
		public 
		 const int DmDeepAnalysis = 32;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_DIRECT_BINARIZATION']"
		[Register ("DM_DIRECT_BINARIZATION")]
		public 
		 const int DmDirectBinarization = 1;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_GRAYE_EQULIZATION']"
		[Register ("DM_GRAYE_EQULIZATION")]
		public 
		 const int DmGrayeEqulization = 4;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_MORPHING']"
		[Register ("DM_MORPHING")]
		public 
		 const int DmMorphing = 16;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_REV']"
		[Register ("DM_REV")]
		public 
		 const int DmRev = -2147483648;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_SHARPENING']"
		[Register ("DM_SHARPENING")]
		public 
		 const int DmSharpening = 64;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_SHARPENING_SMOOTHING']"
		[Register ("DM_SHARPENING_SMOOTHING")]
		public 
		 const int DmSharpeningSmoothing = 256;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_SKIP']"
		[Register ("DM_SKIP")]
		public 
		 const int DmSkip = 0;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_SMOOTHING']"
		[Register ("DM_SMOOTHING")]
		public 
		 const int DmSmoothing = 8;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDeblurMode']/field[@name='DM_THRESHOLD_BINARIZATION']"
		[Register ("DM_THRESHOLD_BINARIZATION")]
		public 
		 const int DmThresholdBinarization = 2;

		// Metadata.xml XPath constructor reference: path="/class[@name='EnumDeblurMode']/constructor[@name='EnumDeblurMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EnumDeblurMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
			var __r = _members.InstanceMethods.StartCreateInstance (@"()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
			// This runs the Java no-argument constructor on the object allocated by
			// StartCreateInstance. It relies on the handle being set first, which is why SetHandle
			// sits between the two calls.
			_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}
		}

	}
}
