/*
 * Wraps a Java class from the com.dynamsoft.dbr package as a .NET Java.Lang.Object subclass, so C#
 * code can use its one integer constant, EccmContrast, equal to 1. A single static XAPeerMembers
 * instance, built from the JNI class name and this managed type, backs the class's properties and
 * its public constructor. The constant is a C# const, so its value is copied into calling code at
 * compile time rather than read from Java at run time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumClarityCalculationMethod", DoNotGenerateAcw=true)]
	public class EnumClarityCalculationMethod : global::Java.Lang.Object {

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

		protected EnumClarityCalculationMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumClarityCalculationMethod", typeof (EnumClarityCalculationMethod));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumClarityCalculationMethod']/field[@name='ECCM_CONTRAST']"
		[Register ("ECCM_CONTRAST")]
		public const int EccmContrast = (int) 1;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumClarityCalculationMethod']/constructor[@name='EnumClarityCalculationMethod' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		public unsafe EnumClarityCalculationMethod () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only when a Java object was attached before this body ran, for
			// example when construction started on the Java side. Returning then prevents a second
			// Java instance from being created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature for a constructor with no parameters and a void return.
			// Passing GetType() makes the reference created match the runtime type, which may be a
			// managed subclass.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance so the wrapper is already linked to
			// its Java object when construction completes. TransferLocalRef gives the local
			// reference to the wrapper to manage.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
