/*
 * Binds a Java class from the com.dynamsoft.dbr package so C# can use its integer constants
 * CicmSkip 0, CicmGeneral 1 and CicmRev. CicmRev uses unchecked((int)0x80000000): without
 * unchecked, converting that uint literal to int in a constant expression would not compile. With
 * it, the value becomes -2147483648, with only the sign bit set. A static XAPeerMembers, keyed by
 * the JNI class name, is the route through which the properties and the constructor reach Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumColourConversionMode", DoNotGenerateAcw=true)]
	public class EnumColourConversionMode : global::Java.Lang.Object {

		/// <summary>
		/// Returns the JNI class handle from the shared _members. It reads an existing reference
		/// rather than creating one.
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
			// This property and ThresholdType both come from _members, so they describe the same
			// Java class and managed type as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EnumColourConversionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// The JNI name here and the managed type are paired once, and all peer lookups in this
		/// class go through this object.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumColourConversionMode", typeof (EnumColourConversionMode));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourConversionMode']/field[@name='CICM_GENERAL']"
		[Register ("CICM_GENERAL")]
		public const int CicmGeneral = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourConversionMode']/field[@name='CICM_REV']"
		[Register ("CICM_REV")]
		public const int CicmRev = unchecked ((int) 0x80000000);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourConversionMode']/field[@name='CICM_SKIP']"
		[Register ("CICM_SKIP")]
		public const int CicmSkip = (int) 0;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourConversionMode']/constructor[@name='EnumColourConversionMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		public unsafe EnumColourConversionMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The "()V" signature selects the no-argument Java constructor. GetType() is passed so
			// a managed subclass gets a matching Java object.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the new local reference to the wrapper. This happens before
			// FinishCreateInstance so the wrapper and Java object are linked when construction
			// completes.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
