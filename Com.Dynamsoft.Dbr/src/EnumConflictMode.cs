/*
 * Binds a Java class from the com.dynamsoft.dbr package so C# can use two integer constants,
 * CmIgnore 1 and CmOverwrite 2, compiled into callers as const values. One static XAPeerMembers is
 * shared by the properties, which expose the Java class handle and managed type, and by the public
 * constructor, which creates a Java instance only when the wrapper has none yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumConflictMode", DoNotGenerateAcw=true)]
	public class EnumConflictMode : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared _members, the same object the constructor uses for instance
			// creation.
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
		/// This constructor wraps a Java object that already exists. transfer states whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected EnumConflictMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumConflictMode", typeof (EnumConflictMode));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumConflictMode']/field[@name='CM_IGNORE']"
		[Register ("CM_IGNORE")]
		public const int CmIgnore = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumConflictMode']/field[@name='CM_OVERWRITE']"
		[Register ("CM_OVERWRITE")]
		public const int CmOverwrite = (int) 2;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumConflictMode']/constructor[@name='EnumConflictMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		public unsafe EnumConflictMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This check skips creation when a Java object is already attached. Without it, the
			// wrapper could be given a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance obtains the Java object reference for GetType(). The "()V"
			// signature selects the constructor that takes no parameters.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			// This call finishes constructing the Java object using the same signature. It runs
			// after SetHandle, so the object is already tied to this wrapper.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
