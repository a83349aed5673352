/*
 * Exposes the region bounds of a Java region object as int properties: four edges plus the
 * regionMeasuredByPercentage value. Each property reads or writes the Java field directly through
 * the shared static _members. PublicRuntimeSettings.Region returns instances of this class, which
 * the runtime creates through the protected handle-wrapping constructor when it has no peer for
 * the Java object yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']"
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/RegionDefinition", DoNotGenerateAcw=true)]
	public class RegionDefinition : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']/field[@name='regionBottom']"
		[Register ("regionBottom")]
		public int RegionBottom {
			get {
				// Each edge is read on its own. Nothing here keeps RegionTop at or below
				// RegionBottom, or RegionLeft at or below RegionRight.
				return _members.InstanceFields.GetInt32Value ("regionBottom.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionBottom.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']/field[@name='regionLeft']"
		[Register ("regionLeft")]
		public int RegionLeft {
			get {
				return _members.InstanceFields.GetInt32Value ("regionLeft.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionLeft.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']/field[@name='regionMeasuredByPercentage']"
		[Register ("regionMeasuredByPercentage")]
		public int RegionMeasuredByPercentage {
			get {
				// The Java field is an int ("I"), not a boolean, so the value is set and read as
				// an int; this wrapper does not restrict it to particular numbers.
				return _members.InstanceFields.GetInt32Value ("regionMeasuredByPercentage.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionMeasuredByPercentage.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']/field[@name='regionRight']"
		[Register ("regionRight")]
		public int RegionRight {
			get {
				// Stored as given, with no check against image size or against RegionLeft.
				return _members.InstanceFields.GetInt32Value ("regionRight.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionRight.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']/field[@name='regionTop']"
		[Register ("regionTop")]
		public int RegionTop {
			get {
				return _members.InstanceFields.GetInt32Value ("regionTop.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionTop.I", this, value);
			}
		}

		/// <summary>
		/// Handle of the Java class resolved by _members and shared by all instances.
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/RegionDefinition", typeof (RegionDefinition));

		/// <summary>
		/// Called when a Java RegionDefinition handle needs a managed peer, for example when
		/// PublicRuntimeSettings.Region is read.
		/// </summary>
		protected RegionDefinition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='RegionDefinition']/constructor[@name='RegionDefinition' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RegionDefinition () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early only when a handle is already attached, so no second Java object is
			// made for this peer.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// GetType() makes a derived managed type construct its own Java class rather than the
			// base one.
			var __v = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
