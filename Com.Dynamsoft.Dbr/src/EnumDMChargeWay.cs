/*
 * Binds a Java class from the com.dynamsoft.dbr package so C# can use its eight integer constants.
 * The values are declared in name order, not numeric order, and they are not contiguous: 0, 1, 2,
 * 3, 6, 8, 9 and 10 are used, while 4, 5 and 7 match no constant here. Code that maps an int back
 * to a name therefore needs to handle an unmatched value. As const fields, the values are compiled
 * into callers. All other members go through one static XAPeerMembers created for this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumDMChargeWay", DoNotGenerateAcw=true)]
	public class EnumDMChargeWay : global::Java.Lang.Object {

		/// <summary>
		/// Exposes the JNI class handle held by the shared _members, without creating a new
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// This property reads the same peer type as class_ref, so both return the same handle.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// This is the managed type registered with _members, which is this class rather than
			// any subclass.
			get { return _members.ManagedPeerType; }
		}

		protected EnumDMChargeWay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// This is built once, at type initialization, from the JNI class name and this managed
		/// type. The name must match the Java class exactly for any lookup through it to succeed.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumDMChargeWay", typeof (EnumDMChargeWay));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_ACTIVE_DEVICE_COUNT']"
		[Register ("DM_CW_ACTIVE_DEVICE_COUNT")]
		public const int DmCwActiveDeviceCount = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_APP_DOMAIN_COUNT']"
		[Register ("DM_CW_APP_DOMAIN_COUNT")]
		public const int DmCwAppDomainCount = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_AUTO']"
		[Register ("DM_CW_AUTO")]
		public const int DmCwAuto = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_CONCURRENT_DEVICE_COUNT']"
		[Register ("DM_CW_CONCURRENT_DEVICE_COUNT")]
		public const int DmCwConcurrentDeviceCount = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_CONCURRENT_INSTANCE_COUNT']"
		[Register ("DM_CW_CONCURRENT_INSTANCE_COUNT")]
		public const int DmCwConcurrentInstanceCount = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_DEVICE_COUNT']"
		[Register ("DM_CW_DEVICE_COUNT")]
		public const int DmCwDeviceCount = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_INSTANCE_COUNT']"
		[Register ("DM_CW_INSTANCE_COUNT")]
		public const int DmCwInstanceCount = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/field[@name='DM_CW_SCAN_COUNT']"
		[Register ("DM_CW_SCAN_COUNT")]
		public const int DmCwScanCount = (int) 2;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumDMChargeWay']/constructor[@name='EnumDMChargeWay' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		public unsafe EnumDMChargeWay () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The cast reads the Handle property declared on Java.Lang.Object. It is non-zero only
			// if a Java object was attached before this body ran, and in that case no new instance
			// is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing GetType() with the "()V" no-argument signature creates a Java object for the
			// actual runtime type.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is stored, with the local reference handed to the wrapper, before the
			// Java constructor is finished, so the two are linked during construction.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// This call completes construction of the Java object through its no-argument
			// constructor.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
