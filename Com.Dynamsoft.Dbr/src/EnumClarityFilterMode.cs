/*
 * Binds a Java class from the com.dynamsoft.dbr package as a Java.Lang.Object subclass exposing
 * one integer constant, CfmGeneral, equal to 1. Every member reaches Java through one static
 * XAPeerMembers created for this type: the properties read it, and the no-argument constructor
 * uses it to create and attach a new Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumClarityFilterMode", DoNotGenerateAcw=true)]
	public class EnumClarityFilterMode : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle held by the shared _members without creating a new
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor wraps a Java object that already exists. transfer tells the base class
		/// whether the wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected EnumClarityFilterMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// This is created once, at type initialization. Every lookup made through _members
		/// resolves against this class name, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumClarityFilterMode", typeof (EnumClarityFilterMode));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumClarityFilterMode']/field[@name='CFM_GENERAL']"
		[Register ("CFM_GENERAL")]
		public const int CfmGeneral = (int) 1;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumClarityFilterMode']/constructor[@name='EnumClarityFilterMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		public unsafe EnumClarityFilterMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new Java object becomes this wrapper's Handle before FinishCreateInstance runs
			// the no-argument constructor, so the two are linked from the start.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
