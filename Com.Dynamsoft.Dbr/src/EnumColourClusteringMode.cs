/*
 * Binds a Java class from the com.dynamsoft.dbr package so C# can use its four integer constants:
 * CcmSkip 0, CcmAuto 1, CcmGeneralHsv 2 and CcmRev. CcmRev is written as
 * unchecked((int)0x80000000) because the hex literal is a uint above int.MaxValue. The unchecked
 * cast keeps the bit pattern and yields -2147483648, which has only bit 31 set and so shares no
 * bits with 0, 1 or 2. All four are const, so their values are compiled into callers. The static
 * _members serves the properties and the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumColourClusteringMode", DoNotGenerateAcw=true)]
	public class EnumColourClusteringMode : global::Java.Lang.Object {

		/// <summary>
		/// Gives the JNI handle of the bound Java class from the shared _members.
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
			// ThresholdClass and ThresholdType resolve through the same _members as class_ref, so
			// they always agree with the JNI name given to XAPeerMembers.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. transfer decides who
		/// owns the JNI reference afterwards.
		/// </summary>
		protected EnumColourClusteringMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumColourClusteringMode", typeof (EnumColourClusteringMode));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourClusteringMode']/field[@name='CCM_AUTO']"
		[Register ("CCM_AUTO")]
		public const int CcmAuto = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourClusteringMode']/field[@name='CCM_GENERAL_HSV']"
		[Register ("CCM_GENERAL_HSV")]
		public const int CcmGeneralHsv = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourClusteringMode']/field[@name='CCM_REV']"
		[Register ("CCM_REV")]
		public const int CcmRev = unchecked ((int) 0x80000000);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourClusteringMode']/field[@name='CCM_SKIP']"
		[Register ("CCM_SKIP")]
		public const int CcmSkip = (int) 0;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumColourClusteringMode']/constructor[@name='EnumColourClusteringMode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Name Matches Managed Interface Name")]
		public unsafe EnumColourClusteringMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object was attached earlier. Returning keeps that object instead of creating
			// another.
			if (Handle != IntPtr.Zero)
				return;

			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// SetHandle must run between the start and finish calls, so the wrapper owns the local
			// reference before the Java constructor completes.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
