/*
 * Exposes a Java class's integer constants to .NET as C# consts, and wraps that Java class as a
 * managed peer. The consts are compile-time values that get copied into calling assemblies. They
 * are tied to the Java fields only by their Register names, so they must be kept equal to the Java
 * side by hand. Their values run from 1 through 13, plus 16. They are not distinct bits (3 equals
 * 1 | 2), so combining two of them with OR would not identify either one. The static _members
 * table names the Java class, and the properties and constructor below read it to reach that class
 * over JNI.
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
	[global::Android.Runtime.RegisterAttribute("com/dynamsoft/dbr/EnumDMLicenseModule", DoNotGenerateAcw = true)]
	public partial class EnumDMLicenseModule : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref with this Java class's JNI handle, which is resolved through
		/// _members each time it is read.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing the base type this class's member table makes inherited calls into Java
			// resolve against the class named in _members rather than java/lang/Object.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this marks this class as the binding boundary. The
			// runtime compares that boundary with an instance's actual type to tell plain
			// instances from managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists, without running its
		/// Java constructor. The transfer value states whether this peer takes over the passed
		/// reference.
		/// </summary>
		protected EnumDMLicenseModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/EnumDMLicenseModule", typeof (EnumDMLicenseModule));

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_AZTEC']"
		[Register ("DM_LM_AZTEC")]
		public 
		 const int DmLmAztec = 5;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_DATAMATRIX']"
		[Register ("DM_LM_DATAMATRIX")]
		public 
		 const int DmLmDatamatrix = 4;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_DOTCODE']"
		[Register ("DM_LM_DOTCODE")]
		public 
		 const int DmLmDotcode = 11;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_DPM']"
		[Register ("DM_LM_DPM")]
		public 
		 const int DmLmDpm = 13;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_GS1_COMPOSITE']"
		[Register ("DM_LM_GS1_COMPOSITE")]
		public 
		 const int DmLmGs1Composite = 9;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_GS1_DATABAR']"
		[Register ("DM_LM_GS1_DATABAR")]
		public 
		 const int DmLmGs1Databar = 8;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_INTERMEDIATE_RESULT']"
		[Register ("DM_LM_INTERMEDIATE_RESULT")]
		public 
		 const int DmLmIntermediateResult = 12;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_MAXICODE']"
		[Register ("DM_LM_MAXICODE")]
		public 
		 const int DmLmMaxicode = 6;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_NONSTANDARD_BARCODE']"
		[Register ("DM_LM_NONSTANDARD_BARCODE")]
		public 
		 const int DmLmNonstandardBarcode = 16;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_ONED']"
		[Register ("DM_LM_ONED")]
		public 
		 const int DmLmOned = 1;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_PATHCODE']"
		[Register ("DM_LM_PATHCODE")]
		public 
		 const int DmLmPathcode = 7;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_PDF417']"
		[Register ("DM_LM_PDF417")]
		public 
		 const int DmLmPdf417 = 3;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_POSTAL_CODE']"
		[Register ("DM_LM_POSTAL_CODE")]
		public 
		 const int DmLmPostalCode = 10;

		// Metadata.xml XPath field reference: path="/class[@name='EnumDMLicenseModule']/field[@name='DM_LM_QR_CODE']"
		[Register ("DM_LM_QR_CODE")]
		public 
		 const int DmLmQrCode = 2;

		// Metadata.xml XPath constructor reference: path="/class[@name='EnumDMLicenseModule']/constructor[@name='EnumDMLicenseModule' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EnumDMLicenseModule () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object was bound to this peer before this
			// body ran, so a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
			var __r = _members.InstanceMethods.StartCreateInstance (@"()V", this.GetType (), null);
			// The new object's reference is stored before the Java constructor runs, so a callback
			// from Java during construction finds this peer. TransferLocalRef lets the peer take
			// over the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		
			_members.InstanceMethods.FinishCreateInstance (@"()V", this, null);
			} finally {
			}
		}

	}
}
