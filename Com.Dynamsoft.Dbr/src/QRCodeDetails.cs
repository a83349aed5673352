/*
 * Exposes the int and byte fields of a Java QR code details object as C# properties. Each get and
 * set goes straight to the Java field through the shared static _members, so nothing is stored on
 * the managed side. Instances come from the public constructor, which makes a new Java object, or
 * from the protected constructor, which wraps a handle Java already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']"
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/QRCodeDetails", DoNotGenerateAcw=true)]
	public class QRCodeDetails : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='columns']"
		[Register ("columns")]
		public int Columns {
			get {
				// Reads the Java int field "columns" on each call. Like Rows, it is a plain 32-bit
				// value with no conversion or check.
				return _members.InstanceFields.GetInt32Value ("columns.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("columns.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='errorCorrectionLevel']"
		[Register ("errorCorrectionLevel")]
		public int ErrorCorrectionLevel {
			get {
				// The value is passed through as a raw int. No mapping to named constants happens
				// in this wrapper.
				return _members.InstanceFields.GetInt32Value ("errorCorrectionLevel.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("errorCorrectionLevel.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='mode']"
		[Register ("mode")]
		public int Mode {
			get {
				// The key "mode.I" differs from "model.I" below by one letter. Each names its own
				// Java field, so mixing them up reads the wrong value without any error.
				return _members.InstanceFields.GetInt32Value ("mode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("mode.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='model']"
		[Register ("model")]
		public int Model {
			get {
				return _members.InstanceFields.GetInt32Value ("model.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("model.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='moduleSize']"
		[Register ("moduleSize")]
		public int ModuleSize {
			get {
				return _members.InstanceFields.GetInt32Value ("moduleSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("moduleSize.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='page']"
		[Register ("page")]
		public int Page {
			get {
				return _members.InstanceFields.GetInt32Value ("page.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("page.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='parityData']"
		[Register ("parityData")]
		public sbyte ParityData {
			get {
				// "B" is the JNI signature of a Java byte, which is signed, so it maps to C# sbyte
				// with a range of -128 to 127. For example, the bit pattern 0xFF comes back as -1,
				// not 255.
				return _members.InstanceFields.GetSByteValue ("parityData.B", this);
			}
			set {
				// Only values from -128 to 127 fit. A larger number has to be cast to sbyte before
				// it is assigned, which wraps it, for example 200 becomes -56.
				_members.InstanceFields.SetValue ("parityData.B", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='rows']"
		[Register ("rows")]
		public int Rows {
			get {
				return _members.InstanceFields.GetInt32Value ("rows.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("rows.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='totalPage']"
		[Register ("totalPage")]
		public int TotalPage {
			get {
				// Read independently of Page; nothing here checks that Page is within TotalPage.
				return _members.InstanceFields.GetInt32Value ("totalPage.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("totalPage.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/field[@name='version']"
		[Register ("version")]
		public int Version {
			get {
				return _members.InstanceFields.GetInt32Value ("version.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("version.I", this, value);
			}
		}

		/// <summary>
		/// Class handle owned by _members and shared by every instance; callers must not release
		/// it.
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/QRCodeDetails", typeof (QRCodeDetails));

		/// <summary>
		/// Lets the runtime build a managed peer for an existing Java object. The transfer value
		/// decides whether the peer takes over the passed reference.
		/// </summary>
		protected QRCodeDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='QRCodeDetails']/constructor[@name='QRCodeDetails' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe QRCodeDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set only if one was attached before this body ran. Returning
			// keeps that Java object instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Creates the Java object for the real managed type, so a derived type gets its
			// matching Java class.
			var __v = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Attaches the handle before FinishCreateInstance, so construction completes on an
			// object this peer already refers to.
			SetHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
