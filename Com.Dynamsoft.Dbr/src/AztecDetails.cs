/*
 * Wraps a Java object that holds four integer details of an Aztec barcode, so managed code can
 * read and write them. Every property and constructor goes through the shared static _members
 * table, which binds this managed type to its Java class and does the JNI field access and object
 * creation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	/// <summary>
	/// <para>an object contains basic details of the <c> aztec </c> barcode.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/AztecDetails
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/AztecDetails", DoNotGenerateAcw=true)]
	public class AztecDetails : global::Java.Lang.Object {

		/// <summary>
		/// <para>Gets the number of columns.</para>
		/// </summary>
		[Register ("columns")]
		public int Columns {
			get {
				// The key pairs the Java field name with the JNI type descriptor I (int), and the
				// value is read from the Java object on every get rather than cached.
				return _members.InstanceFields.GetInt32Value ("columns.I", this);
			}
			set {
				// Writes straight through to the Java field, so Java code holding the same object
				// sees the change.
				_members.InstanceFields.SetValue ("columns.I", this, value);
			}
		}

		/// <summary>
		/// <para>Gets the layer number.</para>
		/// </summary>
		[Register ("layerNumber")]
		public int LayerNumber {
			get {
				return _members.InstanceFields.GetInt32Value ("layerNumber.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("layerNumber.I", this, value);
			}
		}

		/// <summary>
		/// <para>Gets the module size.</para>
		/// </summary>
		[Register ("moduleSize")]
		public int ModuleSize {
			get {
				return _members.InstanceFields.GetInt32Value ("moduleSize.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("moduleSize.I", this, value);
			}
		}

		/// <summary>
		/// <para>Gets the number of rows.</para>
		/// </summary>
		[Register ("rows")]
		public int Rows {
			get {
				return _members.InstanceFields.GetInt32Value ("rows.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("rows.I", this, value);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that handle.
		/// </summary>
		protected AztecDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the type and keyed by the Java class name, so every field and
		/// constructor lookup above depends on this string matching the registered class.
		/// </summary>
		static readonly global::Android.Runtime.XAPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dbr/AztecDetails", typeof (AztecDetails));
		/// <summary>
		/// <para>an object contains basic details of the <c> aztec </c> barcode.</para>
		/// </summary>
		/// <java-name>
		/// com/dynamsoft/dbr/AztecDetails
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe AztecDetails () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			// Passing the runtime type rather than typeof(AztecDetails) lets creation account for
			// derived managed types.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be set before FinishCreateInstance, which runs the Java ()V
			// constructor on this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
