/*
 * Wraps a Java barcode reader class for C# on Android. Each public or protected member forwards to
 * the Java method named in its Register attribute through the shared _members table, and each
 * static n_ method carries calls the other way, from Java into a managed override. On the outbound
 * path, strings, arrays and streams become JNI local references and are packed in order into a
 * stack-allocated argument block. They are released in a finally block, while results come back as
 * managed wrappers, strings or arrays that take over the returned reference. The static cb_ fields
 * cache the delegates that the Get...Handler methods give the runtime when a managed subclass
 * overrides a member. No reader state lives on the managed side: flags, settings and results stay
 * in the Java object, are read back on every call, and the class itself enforces no call order.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']"
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/BarcodeReader", DoNotGenerateAcw=true)]
	public class BarcodeReader : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base member with the JNI class handle of this binding's Java class, taken from
		/// _members; ThresholdClass below returns the same handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// DebuggerBrowsable(Never) and EditorBrowsable(Never) keep this member out of debugger
		/// views and IntelliSense. It returns this binding's _members, so the base class resolves
		/// Java methods against this class rather than against its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class handle rather than that of any subclass, again
		/// read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is BarcodeReader itself even on
		/// an instance of a subclass, because _members is built with typeof (BarcodeReader).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base class whether to take
		/// over javaReference (TransferLocalRef, TransferGlobalRef) or only copy it
		/// (DoNotTransfer); no new Java object is created here.
		/// </summary>
		protected BarcodeReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/constructor[@name='BarcodeReader' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BarcodeReader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when this managed object is being attached to a Java
			// instance created on the Java side; returning here avoids allocating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// JNI descriptor for a constructor with no parameters and a void return.
			const string __id = "()V";
			// Starts creating the Java object; passing this.GetType() rather than typeof
			// (BarcodeReader) lets a managed subclass be created as its own Java type.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), null);
			// Binds the new local reference to this wrapper; TransferLocalRef means the wrapper
			// takes it over, so no DeleteLocalRef follows.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction begun by StartCreateInstance, with the same descriptor
			// and arguments; the two calls must stay paired and in this order around SetHandle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/constructor[@name='BarcodeReader' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe BarcodeReader (string license) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor: with a handle already attached, no Java
			// object is created and license is never converted.
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference for license; this method owns it and deletes
			// it in the finally block.
			IntPtr native_license = JNIEnv.NewString (license);
			try {
				// One slot, matching the single String in the descriptor; stack memory, so nothing
				// needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_license);
				const string __id = "(Ljava/lang/String;)V";
				// Start and finish both receive the same __args, so the one-argument Java
				// constructor is the one that runs and it receives license.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs whether construction succeeds or throws. Deleting this local reference does
				// not affect any reference the Java object kept to the string.
				JNIEnv.DeleteLocalRef (native_license);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# path of EnabledDuplicateFilterStatus; null until the
		/// handler below first runs, then reused by every instance.
		/// </summary>
		static Delegate cb_getEnabledDuplicateFilterStatus;
		/// <summary>
		/// Named as the third Register argument on the getter; the runtime calls it when a managed
		/// subclass overrides the property, to get the native callback bound to
		/// getEnabledDuplicateFilterStatus.
		/// </summary>
		static Delegate GetGetEnabledDuplicateFilterStatusHandler ()
		{
			// Built lazily on first request and reused afterwards; the cast picks the delegate
			// type whose parameters match n_GetEnabledDuplicateFilterStatus.
			if (cb_getEnabledDuplicateFilterStatus == null)
				cb_getEnabledDuplicateFilterStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetEnabledDuplicateFilterStatus);
			return cb_getEnabledDuplicateFilterStatus;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this come from the JNI call, and the bool it
		/// returns becomes the Java method's result.
		/// </summary>
		static bool n_GetEnabledDuplicateFilterStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this; GetObject finds or makes the
			// managed wrapper for that Java object without taking over the reference.
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a C# override supplies the value Java sees.
			return __this.EnabledDuplicateFilterStatus;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getEnabledDuplicateFilterStatus' and count(parameter)=0]"
		public virtual unsafe bool EnabledDuplicateFilterStatus {
			// Binds the getter to Java getEnabledDuplicateFilterStatus with descriptor ()Z,
			// meaning no parameters and a boolean result.
			[Register ("getEnabledDuplicateFilterStatus", "()Z", "GetGetEnabledDuplicateFilterStatusHandler")]
			get {
				// Key _members uses to find the Java method: the method name, a dot, then the JNI
				// descriptor.
				const string __id = "getEnabledDuplicateFilterStatus.()Z";
				// No arguments, so null stands in for the argument block; the flag is read from
				// Java on every access and never cached here.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Holds the callback delegate for getEnabledResultVerificationStatus once it has been
		/// created; static, so all instances share it.
		/// </summary>
		static Delegate cb_getEnabledResultVerificationStatus;
		/// <summary>
		/// Looked up by name from the Register attribute on EnabledResultVerificationStatus when a
		/// subclass overrides that property.
		/// </summary>
		static Delegate GetGetEnabledResultVerificationStatusHandler ()
		{
			// Creates the wrapping delegate only on the first call.
			if (cb_getEnabledResultVerificationStatus == null)
				cb_getEnabledResultVerificationStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetEnabledResultVerificationStatus);
			return cb_getEnabledResultVerificationStatus;
		}

		/// <summary>
		/// Called from Java on an instance whose managed type overrides
		/// EnabledResultVerificationStatus; the bool it returns goes back to Java.
		/// </summary>
		static bool n_GetEnabledResultVerificationStatus (IntPtr jnienv, IntPtr native__this)
		{
			// The reference stays owned by Java (DoNotTransfer); only the managed peer is looked
			// up.
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EnabledResultVerificationStatus;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getEnabledResultVerificationStatus' and count(parameter)=0]"
		public virtual unsafe bool EnabledResultVerificationStatus {
			// Descriptor ()Z: no parameters, boolean return.
			[Register ("getEnabledResultVerificationStatus", "()Z", "GetGetEnabledResultVerificationStatusHandler")]
			get {
				const string __id = "getEnabledResultVerificationStatus.()Z";
				// Reads the current flag from the Java object; EnableResultVerification further
				// down is the matching setter, and nothing in C# keeps a copy.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning getLengthOfFrameQueue callback.
		/// </summary>
		static Delegate cb_getLengthOfFrameQueue;
		/// <summary>
		/// Supplies that delegate when a subclass overrides LengthOfFrameQueue.
		/// </summary>
		static Delegate GetGetLengthOfFrameQueueHandler ()
		{
			if (cb_getLengthOfFrameQueue == null)
				cb_getLengthOfFrameQueue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthOfFrameQueue);
			return cb_getLengthOfFrameQueue;
		}

		/// <summary>
		/// Returns the override's int unchanged; a JNI int needs no conversion.
		/// </summary>
		static int n_GetLengthOfFrameQueue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthOfFrameQueue;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getLengthOfFrameQueue' and count(parameter)=0]"
		public virtual unsafe int LengthOfFrameQueue {
			// Descriptor ()I: no parameters, 32-bit int result.
			[Register ("getLengthOfFrameQueue", "()I", "GetGetLengthOfFrameQueueHandler")]
			get {
				const string __id = "getLengthOfFrameQueue.()I";
				// Asks the Java object on each access, so successive reads may return different
				// counts.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Delegate cache for getRuntimeSettings, whose Java result is an object rather than a
		/// primitive.
		/// </summary>
		static Delegate cb_getRuntimeSettings;
		/// <summary>
		/// Hands out that delegate when a subclass overrides RuntimeSettings.
		/// </summary>
		static Delegate GetGetRuntimeSettingsHandler ()
		{
			if (cb_getRuntimeSettings == null)
				cb_getRuntimeSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRuntimeSettings);
			return cb_getRuntimeSettings;
		}

		/// <summary>
		/// Returns an IntPtr because the Java caller expects an object reference, not a managed
		/// object.
		/// </summary>
		static IntPtr n_GetRuntimeSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a fresh local reference to the settings object returned by
			// the override, and that reference is what the JNI caller receives.
			return JNIEnv.ToLocalJniHandle (__this.RuntimeSettings);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getRuntimeSettings' and count(parameter)=0]"
		public virtual unsafe global::Com.Dynamsoft.Dbr.PublicRuntimeSettings RuntimeSettings {
			// Descriptor ()L...PublicRuntimeSettings; takes nothing and returns one
			// PublicRuntimeSettings object.
			[Register ("getRuntimeSettings", "()Lcom/dynamsoft/dbr/PublicRuntimeSettings;", "GetGetRuntimeSettingsHandler")]
			get {
				const string __id = "getRuntimeSettings.()Lcom/dynamsoft/dbr/PublicRuntimeSettings;";
				try {
					// InvokeVirtualObjectMethod returns a JniObjectReference that must be released
					// or handed over, which the next line does.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned reference to GetObject, which wraps it
					// as PublicRuntimeSettings and takes ownership of it; UpdateRuntimeSettings
					// below accepts the same type.
					return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.PublicRuntimeSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the String-returning getVersion callback.
		/// </summary>
		static Delegate cb_getVersion;
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// A managed string cannot go to Java as is, so the override's result is converted below.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string local reference for the JNI caller to receive.
			return JNIEnv.NewString (__this.Version);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe string Version {
			// Descriptor ()Ljava/lang/String; means no parameters and a String result.
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string and, with
					// TransferLocalRef, deletes the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated PauseCameraEnhancer callback; the deprecated camera
		/// members keep the same two-way wiring as the rest.
		/// </summary>
		static Delegate cb_PauseCameraEnhancer;
#pragma warning disable 0169
		/// <summary>
		/// Marked Obsolete to match the deprecated public method it serves.
		/// </summary>
		[Obsolete]
		static Delegate GetPauseCameraEnhancerHandler ()
		{
			if (cb_PauseCameraEnhancer == null)
				cb_PauseCameraEnhancer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PauseCameraEnhancer);
			return cb_PauseCameraEnhancer;
		}

		[Obsolete]
		static void n_PauseCameraEnhancer (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the Java this to its managed peer; the next line then calls the virtual
			// PauseCameraEnhancer, so an override runs for Java callers.
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PauseCameraEnhancer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='PauseCameraEnhancer' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("PauseCameraEnhancer", "()V", "GetPauseCameraEnhancerHandler")]
		public virtual unsafe void PauseCameraEnhancer ()
		{
			// This Java method's own name is capitalized and is used as is; ()V means no
			// parameters and no result.
			const string __id = "PauseCameraEnhancer.()V";
			try {
				// Because of Obsolete ("deprecated"), C# code calling this method gets an
				// obsolete-member warning carrying that message.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated ResumeCameraEnhancer callback.
		/// </summary>
		static Delegate cb_ResumeCameraEnhancer;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetResumeCameraEnhancerHandler ()
		{
			// Lazy creation, the same as every other handler in this class.
			if (cb_ResumeCameraEnhancer == null)
				cb_ResumeCameraEnhancer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResumeCameraEnhancer);
			return cb_ResumeCameraEnhancer;
		}

		[Obsolete]
		static void n_ResumeCameraEnhancer (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking over its reference.
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResumeCameraEnhancer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='ResumeCameraEnhancer' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("ResumeCameraEnhancer", "()V", "GetResumeCameraEnhancerHandler")]
		public virtual unsafe void ResumeCameraEnhancer ()
		{
			// Capitalized Java name, no parameters, void result.
			const string __id = "ResumeCameraEnhancer.()V";
			try {
				// Forwards to Java with no argument block, so there is nothing to convert or
				// release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for SetCameraEnhancerParam, the only deprecated member here that takes an
		/// argument.
		/// </summary>
		static Delegate cb_SetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetSetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_Handler ()
		{
			if (cb_SetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_ == null)
				cb_SetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_);
			return cb_SetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_;
		}

		[Obsolete]
		static void n_SetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_ (IntPtr jnienv, IntPtr native__this, IntPtr native_param)
		{
			// Finds the managed peer of the Java receiver.
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming DCESettingParameters reference without owning it; the Java caller
			// keeps that reference.
			global::Com.Dynamsoft.Dbr.DCESettingParameters param = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.DCESettingParameters> (native_param, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraEnhancerParam (param);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='SetCameraEnhancerParam' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dbr.DCESettingParameters']]"
		[Obsolete ("deprecated")]
		[Register ("SetCameraEnhancerParam", "(Lcom/dynamsoft/dbr/DCESettingParameters;)V", "GetSetCameraEnhancerParam_Lcom_dynamsoft_dbr_DCESettingParameters_Handler")]
		public virtual unsafe void SetCameraEnhancerParam (global::Com.Dynamsoft.Dbr.DCESettingParameters param)
		{
			// Descriptor (L...DCESettingParameters;)V: one object parameter, void result.
			const string __id = "SetCameraEnhancerParam.(Lcom/dynamsoft/dbr/DCESettingParameters;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null param becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's existing handle is passed, so no reference is created here or deleted
				// later.
				__args [0] = new JniArgumentValue ((param == null) ? IntPtr.Zero : ((global::Java.Lang.Object) param).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps param reachable until the Java call has returned, so collection
				// cannot release its handle mid-call.
				global::System.GC.KeepAlive (param);
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated StartCameraEnhancer callback.
		/// </summary>
		static Delegate cb_StartCameraEnhancer;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetStartCameraEnhancerHandler ()
		{
			if (cb_StartCameraEnhancer == null)
				cb_StartCameraEnhancer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartCameraEnhancer);
			return cb_StartCameraEnhancer;
		}

		[Obsolete]
		static void n_StartCameraEnhancer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a subclass override runs when Java calls
			// StartCameraEnhancer.
			__this.StartCameraEnhancer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='StartCameraEnhancer' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("StartCameraEnhancer", "()V", "GetStartCameraEnhancerHandler")]
		public virtual unsafe void StartCameraEnhancer ()
		{
			// Descriptor ()V under the capitalized Java name StartCameraEnhancer.
			const string __id = "StartCameraEnhancer.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated StopCameraEnhancer callback.
		/// </summary>
		static Delegate cb_StopCameraEnhancer;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetStopCameraEnhancerHandler ()
		{
			if (cb_StopCameraEnhancer == null)
				cb_StopCameraEnhancer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopCameraEnhancer);
			return cb_StopCameraEnhancer;
		}

		[Obsolete]
		static void n_StopCameraEnhancer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed StopCameraEnhancer on the peer.
			__this.StopCameraEnhancer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='StopCameraEnhancer' and count(parameter)=0]"
		[Obsolete ("deprecated")]
		[Register ("StopCameraEnhancer", "()V", "GetStopCameraEnhancerHandler")]
		public virtual unsafe void StopCameraEnhancer ()
		{
			// Like its three deprecated neighbours, passes no arguments and expects no result.
			const string __id = "StopCameraEnhancer.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for appendFrame, whose callback must copy a byte array in both
		/// directions.
		/// </summary>
		static Delegate cb_appendFrame_arrayB;
		static Delegate GetAppendFrame_arrayBHandler ()
		{
			if (cb_appendFrame_arrayB == null)
				cb_appendFrame_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_AppendFrame_arrayB);
			return cb_appendFrame_arrayB;
		}

		/// <summary>
		/// Java-to-C# path for AppendFrame: native_bufferBytes is a Java byte[] owned by the Java
		/// caller.
		/// </summary>
		static int n_AppendFrame_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bufferBytes)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java bytes into a new managed array, so the override works on
			// that copy rather than on Java memory.
			byte[] bufferBytes = (byte[]) JNIEnv.GetArray (native_bufferBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The int the override returns goes back to Java unchanged.
			int __ret = __this.AppendFrame (bufferBytes);
			// Writes the override's changes back into the Java array so the Java caller sees them;
			// skipped when bufferBytes is null.
			if (bufferBytes != null)
				JNIEnv.CopyArray (bufferBytes, native_bufferBytes);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='appendFrame' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("appendFrame", "([B)I", "GetAppendFrame_arrayBHandler")]
		public virtual unsafe int AppendFrame (byte[] bufferBytes)
		{
			// Descriptor ([B)I: one byte array parameter, int result.
			const string __id = "appendFrame.([B)I";
			// NewArray copies every managed byte into a new Java byte[]; for a 1,000,000-byte
			// frame that is one full copy in here, plus one copy back in the finally block.
			IntPtr native_bufferBytes = JNIEnv.NewArray (bufferBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bufferBytes);
				// The int from Java is returned as is, but the finally block still runs before the
				// caller receives it.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// A Java array to copy back and a local reference to delete are only dealt with
				// when the managed array is non-null.
				if (bufferBytes != null) {
					// Copies Java's array contents back over bufferBytes: if Java changed byte 0
					// of {1,2,3} to 9, the caller's array reads {9,2,3} afterwards.
					JNIEnv.CopyArray (native_bufferBytes, bufferBytes);
					JNIEnv.DeleteLocalRef (native_bufferBytes);
				}
				// Keeps bufferBytes reachable until the copy-back is done.
				global::System.GC.KeepAlive (bufferBytes);
			}
		}

		/// <summary>
		/// Delegate cache for appendTplFileToRuntimeSettings, which takes a String and an int.
		/// </summary>
		static Delegate cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I;
		static Delegate GetAppendTplFileToRuntimeSettings_Ljava_lang_String_IHandler ()
		{
			if (cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I == null)
				cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_AppendTplFileToRuntimeSettings_Ljava_lang_String_I);
			return cb_appendTplFileToRuntimeSettings_Ljava_lang_String_I;
		}

		/// <summary>
		/// emSettingPriority arrives as a plain JNI int and needs no conversion; only filePath is a
		/// reference.
		/// </summary>
		static void n_AppendTplFileToRuntimeSettings_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, int emSettingPriority)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string; the Java caller keeps its reference
			// (DoNotTransfer).
			string filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
			__this.AppendTplFileToRuntimeSettings (filePath, emSettingPriority);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='appendTplFileToRuntimeSettings' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("appendTplFileToRuntimeSettings", "(Ljava/lang/String;I)V", "GetAppendTplFileToRuntimeSettings_Ljava_lang_String_IHandler")]
		public virtual unsafe void AppendTplFileToRuntimeSettings (string filePath, int emSettingPriority)
		{
			// Descriptor (Ljava/lang/String;I)V: String then int, void result, so __args must
			// follow that order.
			const string __id = "appendTplFileToRuntimeSettings.(Ljava/lang/String;I)V";
			// The path becomes a Java string here and is released in finally.
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				// The priority goes across as the raw int the caller gave; nothing in C# checks
				// its range.
				__args [1] = new JniArgumentValue (emSettingPriority);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes the string reference even if Java threw.
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		/// <summary>
		/// Delegate cache for appendTplStringToRuntimeSettings; same shape as the file variant
		/// above, with settings text in place of a path.
		/// </summary>
		static Delegate cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I;
		static Delegate GetAppendTplStringToRuntimeSettings_Ljava_lang_String_IHandler ()
		{
			if (cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I == null)
				cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_AppendTplStringToRuntimeSettings_Ljava_lang_String_I);
			return cb_appendTplStringToRuntimeSettings_Ljava_lang_String_I;
		}

		static void n_AppendTplStringToRuntimeSettings_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_content, int emSettingPriority)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// content becomes a .NET string copy; the Java string stays with its caller.
			string content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
			__this.AppendTplStringToRuntimeSettings (content, emSettingPriority);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='appendTplStringToRuntimeSettings' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("appendTplStringToRuntimeSettings", "(Ljava/lang/String;I)V", "GetAppendTplStringToRuntimeSettings_Ljava_lang_String_IHandler")]
		public virtual unsafe void AppendTplStringToRuntimeSettings (string content, int emSettingPriority)
		{
			// Same descriptor as appendTplFileToRuntimeSettings; only the Java method name in __id
			// tells them apart.
			const string __id = "appendTplStringToRuntimeSettings.(Ljava/lang/String;I)V";
			// The whole content string is copied into a Java string, once per call.
			IntPtr native_content = JNIEnv.NewString (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (emSettingPriority);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released in finally whether or not the Java method succeeded.
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		/// <summary>
		/// Delegate cache for decodeBase64, a protected member whose callback returns a TextResult
		/// array.
		/// </summary>
		static Delegate cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetDecodeBase64_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeBase64_Ljava_lang_String_Ljava_lang_String_);
			return cb_decodeBase64_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for a subclass override of DecodeBase64; both string arguments remain
		/// owned by Java.
		/// </summary>
		static IntPtr n_DecodeBase64_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_base64, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string base64 = JNIEnv.GetString (native_base64, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			// NewArray turns the override's managed TextResult[] into a Java array local reference
			// for the JNI caller.
			return JNIEnv.NewArray (__this.DecodeBase64 (base64, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeBase64' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeBase64", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBase64_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeBase64 (string base64, string templateName)
		{
			// Descriptor: two Strings in, an array of TextResult out.
			const string __id = "decodeBase64.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// Each string gets its own local reference; both are deleted in finally, in the order
			// they were created.
			IntPtr native_base64 = JNIEnv.NewString (base64);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_base64);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray converts the Java array into a managed TextResult[] of wrappers and,
				// with TransferLocalRef, takes over the array reference.
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				JNIEnv.DeleteLocalRef (native_base64);
				JNIEnv.DeleteLocalRef (native_templateName);
			}
		}

		/// <summary>
		/// Delegate cache for decodeBase64String; unlike DecodeBase64 this member is public.
		/// </summary>
		static Delegate cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetDecodeBase64String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeBase64String_Ljava_lang_String_Ljava_lang_String_);
			return cb_decodeBase64String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives base64 and templateName from Java and forwards them to the managed override.
		/// </summary>
		static IntPtr n_DecodeBase64String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_base64, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string base64 = JNIEnv.GetString (native_base64, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			// The override's result array is rebuilt as a Java array for the caller.
			return JNIEnv.NewArray (__this.DecodeBase64String (base64, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeBase64String' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeBase64String", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBase64String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeBase64String (string base64, string templateName)
		{
			// Same descriptor as decodeBase64; only the Java method name in __id separates the
			// two.
			const string __id = "decodeBase64String.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			IntPtr native_base64 = JNIEnv.NewString (base64);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_base64);
				__args [1] = new JniArgumentValue (native_templateName);
				// The returned Java array reference is owned here until the next line hands it
				// over.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Both string references are deleted after the result has been converted.
				JNIEnv.DeleteLocalRef (native_base64);
				JNIEnv.DeleteLocalRef (native_templateName);
			}
		}

		/// <summary>
		/// Delegate cache for decodeBuffer, the public six-argument raw pixel overload.
		/// </summary>
		static Delegate cb_decodeBuffer_arrayBIIIILjava_lang_String_;
		static Delegate GetDecodeBuffer_arrayBIIIILjava_lang_String_Handler ()
		{
			if (cb_decodeBuffer_arrayBIIIILjava_lang_String_ == null)
				cb_decodeBuffer_arrayBIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIL_L) n_DecodeBuffer_arrayBIIIILjava_lang_String_);
			return cb_decodeBuffer_arrayBIIIILjava_lang_String_;
		}

		/// <summary>
		/// Parameters follow the Java descriptor: byte[] buffer, four ints, then a String template
		/// name.
		/// </summary>
		static IntPtr n_DecodeBuffer_arrayBIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int width, int height, int stride, int enumImagePixelFormat, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java pixel bytes into a managed array before calling the override.
			byte[] buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			// The result array is converted before the copy-back, so the override's return value
			// is built first.
			IntPtr __ret = JNIEnv.NewArray (__this.DecodeBuffer (buffer, width, height, stride, enumImagePixelFormat, templateName));
			// Copies any changes the override made to buffer back into the Java array.
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeBuffer' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String']]"
		[Register ("decodeBuffer", "([BIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBuffer_arrayBIIIILjava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeBuffer (byte[] buffer, int width, int height, int stride, int enumImagePixelFormat, string templateName)
		{
			// Descriptor ([BIIIILjava/lang/String;) reads as byte[], int, int, int, int, String,
			// so __args holds six entries in exactly the order buffer, width, height, stride,
			// enumImagePixelFormat, templateName.
			const string __id = "decodeBuffer.([BIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// The pixel data is copied into a new Java array; a 1920-by-1080 buffer at one byte
			// per pixel is 2,073,600 bytes copied in here and copied back in finally.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_buffer);
				// width, height, stride and enumImagePixelFormat go across as plain ints; nothing
				// in C# checks them against buffer's length.
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (stride);
				__args [4] = new JniArgumentValue (enumImagePixelFormat);
				__args [5] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned TextResult array and takes over its reference.
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Copy-back and deletion are limited to a non-null buffer, the only case where
				// this method made a Java array from it.
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				// The template string reference is deleted whatever buffer was.
				JNIEnv.DeleteLocalRef (native_templateName);
				// Keeps buffer alive through the copy-back.
				global::System.GC.KeepAlive (buffer);
			}
		}

		/// <summary>
		/// Delegate cache for decodeBufferedImage, which takes an Android Bitmap.
		/// </summary>
		static Delegate cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
		static Delegate GetDecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler ()
		{
			if (cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_ == null)
				cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_);
			return cb_decodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
		}

		/// <summary>
		/// native_image is a Bitmap reference from Java; the override gets a wrapper over that same
		/// Java Bitmap.
		/// </summary>
		static IntPtr n_DecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject wraps the Java Bitmap without taking over the reference.
			global::Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.DecodeBufferedImage (image, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeBufferedImage' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeBufferedImage", "(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeBufferedImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeBufferedImage (global::Android.Graphics.Bitmap image, string templateName)
		{
			// Descriptor: Bitmap and String in, TextResult array out.
			const string __id = "decodeBufferedImage.(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The Bitmap goes across by its existing handle, so unlike the byte[] overloads
				// nothing is copied back afterwards; a null image is sent as Java null.
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				JNIEnv.DeleteLocalRef (native_templateName);
				// KeepAlive stops the Bitmap wrapper being collected while Java still uses its
				// handle.
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Delegate cache for decodeFile, which takes a full file path and a template name.
		/// </summary>
		static Delegate cb_decodeFile_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetDecodeFile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_decodeFile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_decodeFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeFile_Ljava_lang_String_Ljava_lang_String_);
			return cb_decodeFile_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are read from Java into .NET strings before the override runs.
		/// </summary>
		static IntPtr n_DecodeFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileFullPath, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string fileFullPath = JNIEnv.GetString (native_fileFullPath, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			// Returns the override's result as a new Java array reference.
			return JNIEnv.NewArray (__this.DecodeFile (fileFullPath, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeFile", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFile_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeFile (string fileFullPath, string templateName)
		{
			// Descriptor: two Strings in, TextResult array out.
			const string __id = "decodeFile.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// The path goes to Java as text only; C# does not open or read the file.
			IntPtr native_fileFullPath = JNIEnv.NewString (fileFullPath);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileFullPath);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Both string references are freed whatever Java returned or threw.
				JNIEnv.DeleteLocalRef (native_fileFullPath);
				JNIEnv.DeleteLocalRef (native_templateName);
			}
		}

		/// <summary>
		/// Delegate cache for the byte[] overload of decodeFileInMemory.
		/// </summary>
		static Delegate cb_decodeFileInMemory_arrayBLjava_lang_String_;
		static Delegate GetDecodeFileInMemory_arrayBLjava_lang_String_Handler ()
		{
			if (cb_decodeFileInMemory_arrayBLjava_lang_String_ == null)
				cb_decodeFileInMemory_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeFileInMemory_arrayBLjava_lang_String_);
			return cb_decodeFileInMemory_arrayBLjava_lang_String_;
		}

		static IntPtr n_DecodeFileInMemory_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileBytes, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java file bytes into a managed array for the override.
			byte[] fileBytes = (byte[]) JNIEnv.GetArray (native_fileBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.DecodeFileInMemory (fileBytes, templateName));
			// Pushes any edits the override made back to the Java array.
			if (fileBytes != null)
				JNIEnv.CopyArray (fileBytes, native_fileBytes);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeFileInMemory' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeFileInMemory", "([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFileInMemory_arrayBLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeFileInMemory (byte[] fileBytes, string templateName)
		{
			// Descriptor ([BLjava/lang/String;): byte[] then String, with a TextResult array as
			// result.
			const string __id = "decodeFileInMemory.([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// The whole file content is copied into a new Java byte array, and copied back over
			// fileBytes in finally.
			IntPtr native_fileBytes = JNIEnv.NewArray (fileBytes);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileBytes);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Copy-back and deletion run only for a non-null array.
				if (fileBytes != null) {
					JNIEnv.CopyArray (native_fileBytes, fileBytes);
					JNIEnv.DeleteLocalRef (native_fileBytes);
				}
				JNIEnv.DeleteLocalRef (native_templateName);
				// fileBytes stays reachable until the copy-back has finished.
				global::System.GC.KeepAlive (fileBytes);
			}
		}

		/// <summary>
		/// Delegate cache for the InputStream overload of decodeFileInMemory.
		/// </summary>
		static Delegate cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_;
		static Delegate GetDecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_Handler ()
		{
			if (cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_ == null)
				cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_);
			return cb_decodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_;
		}

		/// <summary>
		/// native_fileStream is a java.io.InputStream reference from the Java caller.
		/// </summary>
		static IntPtr n_DecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileStream, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamInvoker presents that Java stream as a .NET Stream, so the override reads
			// it through the Stream API.
			global::System.IO.Stream fileStream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_fileStream, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			// The Stream is passed on as received; this callback does not close it.
			return JNIEnv.NewArray (__this.DecodeFileInMemory (fileStream, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeFileInMemory' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeFileInMemory", "(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeFileInMemory_Ljava_io_InputStream_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeFileInMemory (global::System.IO.Stream fileStream, string templateName)
		{
			// Descriptor: java.io.InputStream and String in, TextResult array out.
			const string __id = "decodeFileInMemory.(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// InputStreamAdapter wraps the .NET Stream as a Java InputStream and returns a local
			// reference, which is what Java reads through during the call.
			IntPtr native_fileStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (fileStream);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileStream);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Deletes the adapter reference; the caller's Stream itself is not disposed here.
				JNIEnv.DeleteLocalRef (native_fileStream);
				JNIEnv.DeleteLocalRef (native_templateName);
				// Keeps fileStream alive while Java may still be reading through the adapter.
				global::System.GC.KeepAlive (fileStream);
			}
		}

		/// <summary>
		/// Delegate cache for the Bitmap overload of decodeImage; four protected DecodeImage
		/// overloads follow, each told apart by its descriptor.
		/// </summary>
		static Delegate cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
		static Delegate GetDecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler ()
		{
			if (cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_ == null)
				cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_);
			return cb_decodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes a Bitmap reference and a template name for a subclass override.
		/// </summary>
		static IntPtr n_DecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Bitmap without owning its reference.
			global::Android.Graphics.Bitmap image = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_image, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.DecodeImage (image, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeImage' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeImage", "(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_Landroid_graphics_Bitmap_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeImage (global::Android.Graphics.Bitmap image, string templateName)
		{
			// Same descriptor as decodeBufferedImage but a different Java method name, so the two
			// resolve to separate Java methods.
			const string __id = "decodeImage.(Landroid/graphics/Bitmap;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null image becomes Java null; otherwise the Bitmap handle is passed directly.
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				JNIEnv.DeleteLocalRef (native_templateName);
				// Keeps image alive until Java has returned.
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Delegate cache for the byte[] overload of decodeImage.
		/// </summary>
		static Delegate cb_decodeImage_arrayBLjava_lang_String_;
		static Delegate GetDecodeImage_arrayBLjava_lang_String_Handler ()
		{
			if (cb_decodeImage_arrayBLjava_lang_String_ == null)
				cb_decodeImage_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeImage_arrayBLjava_lang_String_);
			return cb_decodeImage_arrayBLjava_lang_String_;
		}

		static IntPtr n_DecodeImage_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileBytes, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java bytes into a managed array; the override's changes are written back
			// to Java afterwards.
			byte[] fileBytes = (byte[]) JNIEnv.GetArray (native_fileBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.DecodeImage (fileBytes, templateName));
			if (fileBytes != null)
				JNIEnv.CopyArray (fileBytes, native_fileBytes);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeImage' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeImage", "([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_arrayBLjava_lang_String_Handler")]
		protected virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeImage (byte[] fileBytes, string templateName)
		{
			// Descriptor ([BLjava/lang/String;) is shared with decodeFileInMemory; only the method
			// name differs.
			const string __id = "decodeImage.([BLjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// Copies fileBytes into a new Java array, which is copied back and deleted in finally.
			IntPtr native_fileBytes = JNIEnv.NewArray (fileBytes);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileBytes);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Copy-back only happens when fileBytes is non-null.
				if (fileBytes != null) {
					JNIEnv.CopyArray (native_fileBytes, fileBytes);
					JNIEnv.DeleteLocalRef (native_fileBytes);
				}
				JNIEnv.DeleteLocalRef (native_templateName);
				global::System.GC.KeepAlive (fileBytes);
			}
		}

		/// <summary>
		/// Delegate cache for the InputStream overload of decodeImage.
		/// </summary>
		static Delegate cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_;
		static Delegate GetDecodeImage_Ljava_io_InputStream_Ljava_lang_String_Handler ()
		{
			if (cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_ == null)
				cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeImage_Ljava_io_InputStream_Ljava_lang_String_);
			return cb_decodeImage_Ljava_io_InputStream_Ljava_lang_String_;
		}

		static IntPtr n_DecodeImage_Ljava_io_InputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileStream, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java InputStream as a .NET Stream for the override.
			global::System.IO.Stream fileStream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_fileStream, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.DecodeImage (fileStream, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeImage' and count(parameter)=2 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeImage", "(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_Ljava_io_InputStream_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeImage (global::System.IO.Stream fileStream, string templateName)
		{
			// InputStream and String in, TextResult array out.
			const string __id = "decodeImage.(Ljava/io/InputStream;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// Adapts the caller's Stream to a Java InputStream local reference for the length of
			// the call.
			IntPtr native_fileStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (fileStream);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileStream);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// The adapter reference is deleted first, then the string reference; fileStream is
				// only kept alive, never closed here.
				JNIEnv.DeleteLocalRef (native_fileStream);
				JNIEnv.DeleteLocalRef (native_templateName);
				global::System.GC.KeepAlive (fileStream);
			}
		}

		/// <summary>
		/// Delegate cache for the path overload of decodeImage.
		/// </summary>
		static Delegate cb_decodeImage_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetDecodeImage_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_decodeImage_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_decodeImage_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeImage_Ljava_lang_String_Ljava_lang_String_);
			return cb_decodeImage_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_DecodeImage_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileFullPath, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the path and template name from Java into .NET strings.
			string fileFullPath = JNIEnv.GetString (native_fileFullPath, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.DecodeImage (fileFullPath, templateName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeImage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeImage", "(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeImage_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeImage (string fileFullPath, string templateName)
		{
			// Two Strings in: same descriptor as decodeFile, under a different Java name.
			const string __id = "decodeImage.(Ljava/lang/String;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			IntPtr native_fileFullPath = JNIEnv.NewString (fileFullPath);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fileFullPath);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Both string references are released after the result array has been converted.
				JNIEnv.DeleteLocalRef (native_fileFullPath);
				JNIEnv.DeleteLocalRef (native_templateName);
			}
		}

		/// <summary>
		/// Delegate cache for decodeIntermediateResults, which takes an array of IntermediateResult
		/// objects.
		/// </summary>
		static Delegate cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_;
		static Delegate GetDecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_Handler ()
		{
			if (cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_ == null)
				cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_);
			return cb_decodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_;
		}

		static IntPtr n_DecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_results, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed IntermediateResult[] whose elements wrap the Java array's elements.
			global::Com.Dynamsoft.Dbr.IntermediateResult[] results = (global::Com.Dynamsoft.Dbr.IntermediateResult[]) JNIEnv.GetArray (native_results, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Dynamsoft.Dbr.IntermediateResult));
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.DecodeIntermediateResults (results, templateName));
			// Copies the managed array's element references back into the Java array, so an
			// element the override replaced is replaced for the Java caller as well.
			if (results != null)
				JNIEnv.CopyArray (results, native_results);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeIntermediateResults' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.IntermediateResult[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("decodeIntermediateResults", "([Lcom/dynamsoft/dbr/IntermediateResult;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeIntermediateResults_arrayLcom_dynamsoft_dbr_IntermediateResult_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeIntermediateResults (global::Com.Dynamsoft.Dbr.IntermediateResult[] results, string templateName)
		{
			// Descriptor: IntermediateResult array and String in, TextResult array out.
			const string __id = "decodeIntermediateResults.([Lcom/dynamsoft/dbr/IntermediateResult;Ljava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// NewArray builds a Java array from the managed elements; it is copied back and
			// deleted in finally.
			IntPtr native_results = JNIEnv.NewArray (results);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_results);
				__args [1] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				if (results != null) {
					// Copies element references back: if Java put a different IntermediateResult
					// in slot 0, results[0] wraps that object afterwards.
					JNIEnv.CopyArray (native_results, results);
					JNIEnv.DeleteLocalRef (native_results);
				}
				JNIEnv.DeleteLocalRef (native_templateName);
				// results stays reachable until the copy-back is done.
				global::System.GC.KeepAlive (results);
			}
		}

		/// <summary>
		/// Delegate cache for decodeRawImage, the protected raw-pixel overload with the same
		/// parameter layout as decodeBuffer.
		/// </summary>
		static Delegate cb_decodeRawImage_arrayBIIIILjava_lang_String_;
		static Delegate GetDecodeRawImage_arrayBIIIILjava_lang_String_Handler ()
		{
			if (cb_decodeRawImage_arrayBIIIILjava_lang_String_ == null)
				cb_decodeRawImage_arrayBIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIL_L) n_DecodeRawImage_arrayBIIIILjava_lang_String_);
			return cb_decodeRawImage_arrayBIIIILjava_lang_String_;
		}

		static IntPtr n_DecodeRawImage_arrayBIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rawImage, int width, int height, int stride, int enumImagePixelFormat, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's rawImage bytes into a managed array before the override runs.
			byte[] rawImage = (byte[]) JNIEnv.GetArray (native_rawImage, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.DecodeRawImage (rawImage, width, height, stride, enumImagePixelFormat, templateName));
			// Returns the override's edits to rawImage to the Java array.
			if (rawImage != null)
				JNIEnv.CopyArray (rawImage, native_rawImage);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='decodeRawImage' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String']]"
		[Register ("decodeRawImage", "([BIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;", "GetDecodeRawImage_arrayBIIIILjava_lang_String_Handler")]
		protected virtual unsafe global::Com.Dynamsoft.Dbr.TextResult[] DecodeRawImage (byte[] rawImage, int width, int height, int stride, int enumImagePixelFormat, string templateName)
		{
			// Descriptor ([BIIIILjava/lang/String;), identical to decodeBuffer's, so the six
			// argument slots follow the same order.
			const string __id = "decodeRawImage.([BIIIILjava/lang/String;)[Lcom/dynamsoft/dbr/TextResult;";
			// rawImage is copied into Java here and back out in finally.
			IntPtr native_rawImage = JNIEnv.NewArray (rawImage);
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_rawImage);
				// Dimensions and format code are plain ints placed in descriptor order: width,
				// height, stride, enumImagePixelFormat.
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (stride);
				__args [4] = new JniArgumentValue (enumImagePixelFormat);
				__args [5] = new JniArgumentValue (native_templateName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (global::Com.Dynamsoft.Dbr.TextResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.TextResult));
			} finally {
				// Only a non-null rawImage has a Java copy to read back and delete.
				if (rawImage != null) {
					JNIEnv.CopyArray (native_rawImage, rawImage);
					JNIEnv.DeleteLocalRef (native_rawImage);
				}
				JNIEnv.DeleteLocalRef (native_templateName);
				global::System.GC.KeepAlive (rawImage);
			}
		}

		/// <summary>
		/// Delegate cache for destroy.
		/// </summary>
		static Delegate cb_destroy;
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes a Java destroy call to the managed Destroy, so an override runs.
			__this.Destroy ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			// Descriptor ()V: no parameters, no result.
			const string __id = "destroy.()V";
			try {
				// Only the Java destroy method runs; the managed wrapper keeps its handle until
				// Dispose or finalization, neither of which this method calls.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for enableDuplicateFilter, taking one boolean.
		/// </summary>
		static Delegate cb_enableDuplicateFilter_Z;
		static Delegate GetEnableDuplicateFilter_ZHandler ()
		{
			if (cb_enableDuplicateFilter_Z == null)
				cb_enableDuplicateFilter_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableDuplicateFilter_Z);
			return cb_enableDuplicateFilter_Z;
		}

		/// <summary>
		/// b arrives as a JNI boolean already marshalled to bool.
		/// </summary>
		static void n_EnableDuplicateFilter_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableDuplicateFilter (b);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='enableDuplicateFilter' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableDuplicateFilter", "(Z)V", "GetEnableDuplicateFilter_ZHandler")]
		public virtual unsafe void EnableDuplicateFilter (bool b)
		{
			// Descriptor (Z)V: one boolean, no result.
			const string __id = "enableDuplicateFilter.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag lives only in the Java object; EnabledDuplicateFilterStatus reads it
				// back from there rather than from any C# field.
				__args [0] = new JniArgumentValue (b);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for enableResultVerification.
		/// </summary>
		static Delegate cb_enableResultVerification_Z;
		static Delegate GetEnableResultVerification_ZHandler ()
		{
			if (cb_enableResultVerification_Z == null)
				cb_enableResultVerification_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableResultVerification_Z);
			return cb_enableResultVerification_Z;
		}

		static void n_EnableResultVerification_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the flag to the managed EnableResultVerification, which a subclass may
			// override.
			__this.EnableResultVerification (b);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='enableResultVerification' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("enableResultVerification", "(Z)V", "GetEnableResultVerification_ZHandler")]
		public virtual unsafe void EnableResultVerification (bool b)
		{
			// (Z)V: a boolean in, nothing out.
			const string __id = "enableResultVerification.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (b);
				// The value is not stored in C#; EnabledResultVerificationStatus queries Java for
				// it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getAllParameterTemplateNames.
		/// </summary>
		static Delegate cb_getAllParameterTemplateNames;
		static Delegate GetGetAllParameterTemplateNamesHandler ()
		{
			if (cb_getAllParameterTemplateNames == null)
				cb_getAllParameterTemplateNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAllParameterTemplateNames);
			return cb_getAllParameterTemplateNames;
		}

		static IntPtr n_GetAllParameterTemplateNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's string[] into a new Java String array.
			return JNIEnv.NewArray (__this.GetAllParameterTemplateNames ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getAllParameterTemplateNames' and count(parameter)=0]"
		[Register ("getAllParameterTemplateNames", "()[Ljava/lang/String;", "GetGetAllParameterTemplateNamesHandler")]
		public virtual unsafe string[] GetAllParameterTemplateNames ()
		{
			// Descriptor ()[Ljava/lang/String; means no parameters and a String array result.
			const string __id = "getAllParameterTemplateNames.()[Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies each Java String into a .NET string[] and takes over the array
				// reference.
				return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getIntermediateResults.
		/// </summary>
		static Delegate cb_getIntermediateResults;
		static Delegate GetGetIntermediateResultsHandler ()
		{
			if (cb_getIntermediateResults == null)
				cb_getIntermediateResults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIntermediateResults);
			return cb_getIntermediateResults;
		}

		static IntPtr n_GetIntermediateResults (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a Java IntermediateResult array from the override's result.
			return JNIEnv.NewArray (__this.GetIntermediateResults ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getIntermediateResults' and count(parameter)=0]"
		[Register ("getIntermediateResults", "()[Lcom/dynamsoft/dbr/IntermediateResult;", "GetGetIntermediateResultsHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.IntermediateResult[] GetIntermediateResults ()
		{
			// No parameters; returns an IntermediateResult array.
			const string __id = "getIntermediateResults.()[Lcom/dynamsoft/dbr/IntermediateResult;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Each element of the returned Java array becomes a managed IntermediateResult
				// wrapper; this is the array type DecodeIntermediateResults accepts.
				return (global::Com.Dynamsoft.Dbr.IntermediateResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dbr.IntermediateResult));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getModeArgument, which takes String, int, String and returns String.
		/// </summary>
		static Delegate cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_;
		static Delegate GetGetModeArgument_Ljava_lang_String_ILjava_lang_String_Handler ()
		{
			if (cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_ == null)
				cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_L) n_GetModeArgument_Ljava_lang_String_ILjava_lang_String_);
			return cb_getModeArgument_Ljava_lang_String_ILjava_lang_String_;
		}

		/// <summary>
		/// index comes across as a plain int between the two string references.
		/// </summary>
		static IntPtr n_GetModeArgument_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modesName, int index, IntPtr native_argumentName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string modesName = JNIEnv.GetString (native_modesName, JniHandleOwnership.DoNotTransfer);
			string argumentName = JNIEnv.GetString (native_argumentName, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string as a new Java string reference.
			return JNIEnv.NewString (__this.GetModeArgument (modesName, index, argumentName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='getModeArgument' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("getModeArgument", "(Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;", "GetGetModeArgument_Ljava_lang_String_ILjava_lang_String_Handler")]
		public virtual unsafe string GetModeArgument (string modesName, int index, string argumentName)
		{
			// Descriptor (Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String; means String,
			// int, String in and String out, matching the three __args slots below.
			const string __id = "getModeArgument.(Ljava/lang/String;ILjava/lang/String;)Ljava/lang/String;";
			IntPtr native_modesName = JNIEnv.NewString (modesName);
			IntPtr native_argumentName = JNIEnv.NewString (argumentName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_modesName);
				// index is passed unchanged; nothing in C# checks its bounds.
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (native_argumentName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java string into a .NET string and frees its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both argument strings are freed after the result has been copied.
				JNIEnv.DeleteLocalRef (native_modesName);
				JNIEnv.DeleteLocalRef (native_argumentName);
			}
		}

		/// <summary>
		/// Delegate cache for initFrameDecodingParameters.
		/// </summary>
		static Delegate cb_initFrameDecodingParameters;
		static Delegate GetInitFrameDecodingParametersHandler ()
		{
			if (cb_initFrameDecodingParameters == null)
				cb_initFrameDecodingParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InitFrameDecodingParameters);
			return cb_initFrameDecodingParameters;
		}

		static IntPtr n_InitFrameDecodingParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the FrameDecodingParameters the override
			// returned.
			return JNIEnv.ToLocalJniHandle (__this.InitFrameDecodingParameters ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initFrameDecodingParameters' and count(parameter)=0]"
		[Register ("initFrameDecodingParameters", "()Lcom/dynamsoft/dbr/FrameDecodingParameters;", "GetInitFrameDecodingParametersHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.FrameDecodingParameters InitFrameDecodingParameters ()
		{
			// No parameters; returns a FrameDecodingParameters object, the type
			// StartFrameDecodingEx takes.
			const string __id = "initFrameDecodingParameters.()Lcom/dynamsoft/dbr/FrameDecodingParameters;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java object and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.FrameDecodingParameters> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for initIntermediateResults, taking one int.
		/// </summary>
		static Delegate cb_initIntermediateResults_I;
		static Delegate GetInitIntermediateResults_IHandler ()
		{
			if (cb_initIntermediateResults_I == null)
				cb_initIntermediateResults_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_InitIntermediateResults_I);
			return cb_initIntermediateResults_I;
		}

		/// <summary>
		/// resultType needs no conversion as a JNI int.
		/// </summary>
		static IntPtr n_InitIntermediateResults_I (IntPtr jnienv, IntPtr native__this, int resultType)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the override's IntermediateResult.
			return JNIEnv.ToLocalJniHandle (__this.InitIntermediateResults (resultType));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initIntermediateResults' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("initIntermediateResults", "(I)Lcom/dynamsoft/dbr/IntermediateResult;", "GetInitIntermediateResults_IHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dbr.IntermediateResult InitIntermediateResults (int resultType)
		{
			// Descriptor (I)L...IntermediateResult;: an int in, one IntermediateResult out.
			const string __id = "initIntermediateResults.(I)Lcom/dynamsoft/dbr/IntermediateResult;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// resultType is passed through without any check.
				__args [0] = new JniArgumentValue (resultType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned object; its type matches the elements
				// DecodeIntermediateResults accepts.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.IntermediateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for initLicense.
		/// </summary>
		static Delegate cb_initLicense_Ljava_lang_String_;
		static Delegate GetInitLicense_Ljava_lang_String_Handler ()
		{
			if (cb_initLicense_Ljava_lang_String_ == null)
				cb_initLicense_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitLicense_Ljava_lang_String_);
			return cb_initLicense_Ljava_lang_String_;
		}

		static void n_InitLicense_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_license)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the license text from Java into a .NET string for the override.
			string license = JNIEnv.GetString (native_license, JniHandleOwnership.DoNotTransfer);
			__this.InitLicense (license);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initLicense' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initLicense", "(Ljava/lang/String;)V", "GetInitLicense_Ljava_lang_String_Handler")]
		public virtual unsafe void InitLicense (string license)
		{
			// One String in, void result; the same string conversion the license constructor uses.
			const string __id = "initLicense.(Ljava/lang/String;)V";
			// The license becomes a Java string local reference, deleted in finally.
			IntPtr native_license = JNIEnv.NewString (license);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_license);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_license);
			}
		}

		/// <summary>
		/// Delegate cache for initLicenseFromDLS, which takes a connection parameters object and a
		/// listener.
		/// </summary>
		static Delegate cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_;
		static Delegate GetInitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_Handler ()
		{
			if (cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_ == null)
				cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_);
			return cb_initLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_;
		}

		static void n_InitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dlsInfo, IntPtr native_listener)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the connection parameters without taking over Java's reference.
			global::Com.Dynamsoft.Dbr.DMDLSConnectionParameters dlsInfo = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.DMDLSConnectionParameters> (native_dlsInfo, JniHandleOwnership.DoNotTransfer);
			// GetObject produces the listener typed as the C# listener interface, again without
			// owning the reference.
			global::Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListener listener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.InitLicenseFromDLS (dlsInfo, listener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initLicenseFromDLS' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.DMDLSConnectionParameters'] and parameter[2][@type='com.dynamsoft.dbr.DBRDLSLicenseVerificationListener']]"
		[Register ("initLicenseFromDLS", "(Lcom/dynamsoft/dbr/DMDLSConnectionParameters;Lcom/dynamsoft/dbr/DBRDLSLicenseVerificationListener;)V", "GetInitLicenseFromDLS_Lcom_dynamsoft_dbr_DMDLSConnectionParameters_Lcom_dynamsoft_dbr_DBRDLSLicenseVerificationListener_Handler")]
		public virtual unsafe void InitLicenseFromDLS (global::Com.Dynamsoft.Dbr.DMDLSConnectionParameters dlsInfo, global::Com.Dynamsoft.Dbr.IDBRDLSLicenseVerificationListener listener)
		{
			// Two object parameters, void result.
			const string __id = "initLicenseFromDLS.(Lcom/dynamsoft/dbr/DMDLSConnectionParameters;Lcom/dynamsoft/dbr/DBRDLSLicenseVerificationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null dlsInfo becomes Java null; otherwise its existing handle is passed.
				__args [0] = new JniArgumentValue ((dlsInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dlsInfo).Handle);
				// The listener is cast to Java.Lang.Object to reach its Handle, so an
				// implementation that does not derive from Java.Lang.Object throws
				// InvalidCastException here, before Java is called.
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until Java returns; nothing here holds them beyond
				// the call.
				global::System.GC.KeepAlive (dlsInfo);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for the deprecated initLicenseFromLTS.
		/// </summary>
		static Delegate cb_initLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetInitLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_Handler ()
		{
			if (cb_initLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_ == null)
				cb_initLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_InitLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_);
			return cb_initLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_;
		}

		[Obsolete]
		static void n_InitLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ltsInfo, IntPtr native_listener)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java arguments for the managed override; Java keeps ownership of both
			// references.
			global::Com.Dynamsoft.Dbr.DMLTSConnectionParameters ltsInfo = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.DMLTSConnectionParameters> (native_ltsInfo, JniHandleOwnership.DoNotTransfer);
			global::Com.Dynamsoft.Dbr.IDBRLTSLicenseVerificationListener listener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.IDBRLTSLicenseVerificationListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.InitLicenseFromLTS (ltsInfo, listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initLicenseFromLTS' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.DMLTSConnectionParameters'] and parameter[2][@type='com.dynamsoft.dbr.DBRLTSLicenseVerificationListener']]"
		[Obsolete ("deprecated")]
		[Register ("initLicenseFromLTS", "(Lcom/dynamsoft/dbr/DMLTSConnectionParameters;Lcom/dynamsoft/dbr/DBRLTSLicenseVerificationListener;)V", "GetInitLicenseFromLTS_Lcom_dynamsoft_dbr_DMLTSConnectionParameters_Lcom_dynamsoft_dbr_DBRLTSLicenseVerificationListener_Handler")]
		public virtual unsafe void InitLicenseFromLTS (global::Com.Dynamsoft.Dbr.DMLTSConnectionParameters ltsInfo, global::Com.Dynamsoft.Dbr.IDBRLTSLicenseVerificationListener listener)
		{
			// Two object parameters, void result; marked Obsolete with the message "deprecated".
			const string __id = "initLicenseFromLTS.(Lcom/dynamsoft/dbr/DMLTSConnectionParameters;Lcom/dynamsoft/dbr/DBRLTSLicenseVerificationListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ltsInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ltsInfo).Handle);
				// Same listener cast as in InitLicenseFromDLS: a listener that is not a
				// Java.Lang.Object throws InvalidCastException on this line.
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds both wrappers reachable through the call.
				global::System.GC.KeepAlive (ltsInfo);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Delegate cache for initLicenseFromServer, with two strings and a listener.
		/// </summary>
		static Delegate cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_;
		static Delegate GetInitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_Handler ()
		{
			if (cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_ == null)
				cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_InitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_);
			return cb_initLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_;
		}

		static void n_InitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_strLicenseServer, IntPtr native_strLicenseKey, IntPtr native_dbrServerLicenseVerificationListener)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Server and key are copied into .NET strings; the listener is wrapped on the next
			// line.
			string strLicenseServer = JNIEnv.GetString (native_strLicenseServer, JniHandleOwnership.DoNotTransfer);
			string strLicenseKey = JNIEnv.GetString (native_strLicenseKey, JniHandleOwnership.DoNotTransfer);
			global::Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListener dbrServerLicenseVerificationListener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListener> (native_dbrServerLicenseVerificationListener, JniHandleOwnership.DoNotTransfer);
			__this.InitLicenseFromServer (strLicenseServer, strLicenseKey, dbrServerLicenseVerificationListener);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initLicenseFromServer' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.dynamsoft.dbr.DBRServerLicenseVerificationListener']]"
		[Register ("initLicenseFromServer", "(Ljava/lang/String;Ljava/lang/String;Lcom/dynamsoft/dbr/DBRServerLicenseVerificationListener;)V", "GetInitLicenseFromServer_Ljava_lang_String_Ljava_lang_String_Lcom_dynamsoft_dbr_DBRServerLicenseVerificationListener_Handler")]
		public virtual unsafe void InitLicenseFromServer (string strLicenseServer, string strLicenseKey, global::Com.Dynamsoft.Dbr.IDBRServerLicenseVerificationListener dbrServerLicenseVerificationListener)
		{
			// Descriptor: String, String, listener object in, void result, giving three slots in
			// __args.
			const string __id = "initLicenseFromServer.(Ljava/lang/String;Ljava/lang/String;Lcom/dynamsoft/dbr/DBRServerLicenseVerificationListener;)V";
			// Two Java string references are created here and both are deleted in finally.
			IntPtr native_strLicenseServer = JNIEnv.NewString (strLicenseServer);
			IntPtr native_strLicenseKey = JNIEnv.NewString (strLicenseKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_strLicenseServer);
				__args [1] = new JniArgumentValue (native_strLicenseKey);
				// The listener goes across by handle after the same Java.Lang.Object cast as the
				// other license methods; null becomes Java null.
				__args [2] = new JniArgumentValue ((dbrServerLicenseVerificationListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dbrServerLicenseVerificationListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_strLicenseServer);
				JNIEnv.DeleteLocalRef (native_strLicenseKey);
				// The listener is kept alive until the call returns; the two strings are already
				// released by then.
				global::System.GC.KeepAlive (dbrServerLicenseVerificationListener);
			}
		}

		/// <summary>
		/// Delegate cache for initRuntimeSettingsWithFile.
		/// </summary>
		static Delegate cb_initRuntimeSettingsWithFile_Ljava_lang_String_I;
		static Delegate GetInitRuntimeSettingsWithFile_Ljava_lang_String_IHandler ()
		{
			if (cb_initRuntimeSettingsWithFile_Ljava_lang_String_I == null)
				cb_initRuntimeSettingsWithFile_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_InitRuntimeSettingsWithFile_Ljava_lang_String_I);
			return cb_initRuntimeSettingsWithFile_Ljava_lang_String_I;
		}

		static void n_InitRuntimeSettingsWithFile_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, int emSettingPriority)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies filePath from Java; emSettingPriority passes straight through.
			string filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
			__this.InitRuntimeSettingsWithFile (filePath, emSettingPriority);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initRuntimeSettingsWithFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("initRuntimeSettingsWithFile", "(Ljava/lang/String;I)V", "GetInitRuntimeSettingsWithFile_Ljava_lang_String_IHandler")]
		public virtual unsafe void InitRuntimeSettingsWithFile (string filePath, int emSettingPriority)
		{
			// (Ljava/lang/String;I)V, the same shape as appendTplFileToRuntimeSettings; only the
			// Java method name distinguishes them.
			const string __id = "initRuntimeSettingsWithFile.(Ljava/lang/String;I)V";
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (emSettingPriority);
				// Invokes the Java method with path and priority in descriptor order.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the path string in every case.
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		/// <summary>
		/// Delegate cache for initRuntimeSettingsWithString.
		/// </summary>
		static Delegate cb_initRuntimeSettingsWithString_Ljava_lang_String_I;
		static Delegate GetInitRuntimeSettingsWithString_Ljava_lang_String_IHandler ()
		{
			if (cb_initRuntimeSettingsWithString_Ljava_lang_String_I == null)
				cb_initRuntimeSettingsWithString_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_InitRuntimeSettingsWithString_Ljava_lang_String_I);
			return cb_initRuntimeSettingsWithString_Ljava_lang_String_I;
		}

		static void n_InitRuntimeSettingsWithString_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_content, int emSettingPriority)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the settings text from Java into a .NET string.
			string content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
			__this.InitRuntimeSettingsWithString (content, emSettingPriority);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='initRuntimeSettingsWithString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("initRuntimeSettingsWithString", "(Ljava/lang/String;I)V", "GetInitRuntimeSettingsWithString_Ljava_lang_String_IHandler")]
		public virtual unsafe void InitRuntimeSettingsWithString (string content, int emSettingPriority)
		{
			// String then int in, void result.
			const string __id = "initRuntimeSettingsWithString.(Ljava/lang/String;I)V";
			// The settings text is copied into a Java string once per call.
			IntPtr native_content = JNIEnv.NewString (content);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_content);
				__args [1] = new JniArgumentValue (emSettingPriority);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released even if Java threw.
				JNIEnv.DeleteLocalRef (native_content);
			}
		}

		/// <summary>
		/// Delegate cache for outputLicenseToString.
		/// </summary>
		static Delegate cb_outputLicenseToString;
		static Delegate GetOutputLicenseToStringHandler ()
		{
			if (cb_outputLicenseToString == null)
				cb_outputLicenseToString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_OutputLicenseToString);
			return cb_outputLicenseToString;
		}

		static IntPtr n_OutputLicenseToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's string to Java as a new string reference.
			return JNIEnv.NewString (__this.OutputLicenseToString ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='outputLicenseToString' and count(parameter)=0]"
		[Register ("outputLicenseToString", "()Ljava/lang/String;", "GetOutputLicenseToStringHandler")]
		public virtual unsafe string OutputLicenseToString ()
		{
			// ()Ljava/lang/String;: no parameters, String result.
			const string __id = "outputLicenseToString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java string and releases its reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for outputSettingsToFile.
		/// </summary>
		static Delegate cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetOutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_);
			return cb_outputSettingsToFile_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_OutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, IntPtr native_settingsName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both the target path and the settings name are copied from Java.
			string filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
			string settingsName = JNIEnv.GetString (native_settingsName, JniHandleOwnership.DoNotTransfer);
			__this.OutputSettingsToFile (filePath, settingsName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='outputSettingsToFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("outputSettingsToFile", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOutputSettingsToFile_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void OutputSettingsToFile (string filePath, string settingsName)
		{
			// Two Strings in, void result: filePath first, settingsName second.
			const string __id = "outputSettingsToFile.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			IntPtr native_settingsName = JNIEnv.NewString (settingsName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filePath);
				__args [1] = new JniArgumentValue (native_settingsName);
				// Any file writing happens on the Java side; C# only passes the path.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both string references are released in finally.
				JNIEnv.DeleteLocalRef (native_filePath);
				JNIEnv.DeleteLocalRef (native_settingsName);
			}
		}

		/// <summary>
		/// Delegate cache for outputSettingsToString.
		/// </summary>
		static Delegate cb_outputSettingsToString_Ljava_lang_String_;
		static Delegate GetOutputSettingsToString_Ljava_lang_String_Handler ()
		{
			if (cb_outputSettingsToString_Ljava_lang_String_ == null)
				cb_outputSettingsToString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OutputSettingsToString_Ljava_lang_String_);
			return cb_outputSettingsToString_Ljava_lang_String_;
		}

		static IntPtr n_OutputSettingsToString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settingsName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string settingsName = JNIEnv.GetString (native_settingsName, JniHandleOwnership.DoNotTransfer);
			// Returns the override's text as a new Java string.
			return JNIEnv.NewString (__this.OutputSettingsToString (settingsName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='outputSettingsToString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("outputSettingsToString", "(Ljava/lang/String;)Ljava/lang/String;", "GetOutputSettingsToString_Ljava_lang_String_Handler")]
		public virtual unsafe string OutputSettingsToString (string settingsName)
		{
			// One String in, String out.
			const string __id = "outputSettingsToString.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_settingsName = JNIEnv.NewString (settingsName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_settingsName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Converts the returned Java string and frees its reference before the argument
				// string is deleted in finally.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_settingsName);
			}
		}

		/// <summary>
		/// Delegate cache for resetRuntimeSettings.
		/// </summary>
		static Delegate cb_resetRuntimeSettings;
		static Delegate GetResetRuntimeSettingsHandler ()
		{
			if (cb_resetRuntimeSettings == null)
				cb_resetRuntimeSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetRuntimeSettings);
			return cb_resetRuntimeSettings;
		}

		static void n_ResetRuntimeSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's call to the managed ResetRuntimeSettings.
			__this.ResetRuntimeSettings ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='resetRuntimeSettings' and count(parameter)=0]"
		[Register ("resetRuntimeSettings", "()V", "GetResetRuntimeSettingsHandler")]
		public virtual unsafe void ResetRuntimeSettings ()
		{
			// ()V: no parameters, no result.
			const string __id = "resetRuntimeSettings.()V";
			try {
				// Nothing changes on the C# side; PublicRuntimeSettings wrappers obtained earlier
				// from RuntimeSettings are not touched by this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setErrorCallback, which takes a callback and a user data object.
		/// </summary>
		static Delegate cb_setErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_;
		static Delegate GetSetErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_Handler ()
		{
			if (cb_setErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_ == null)
				cb_setErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_);
			return cb_setErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_;
		}

		static void n_SetErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCallback, IntPtr native_userData)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gets the callback typed as the C# callback interface for the override.
			global::Com.Dynamsoft.Dbr.IErrorCallback errorCallback = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.IErrorCallback> (native_errorCallback, JniHandleOwnership.DoNotTransfer);
			// userData is wrapped as a plain Java.Lang.Object.
			global::Java.Lang.Object userData = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_userData, JniHandleOwnership.DoNotTransfer);
			__this.SetErrorCallback (errorCallback, userData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='setErrorCallback' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.ErrorCallback'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setErrorCallback", "(Lcom/dynamsoft/dbr/ErrorCallback;Ljava/lang/Object;)V", "GetSetErrorCallback_Lcom_dynamsoft_dbr_ErrorCallback_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetErrorCallback (global::Com.Dynamsoft.Dbr.IErrorCallback errorCallback, global::Java.Lang.Object userData)
		{
			// Two object parameters, void result.
			const string __id = "setErrorCallback.(Lcom/dynamsoft/dbr/ErrorCallback;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Needs the same Java.Lang.Object cast as the listeners above to reach the handle;
				// a null callback sends Java null.
				__args [0] = new JniArgumentValue ((errorCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCallback).Handle);
				// userData is already a Java.Lang.Object, so its Handle is read without a cast.
				__args [1] = new JniArgumentValue ((userData == null) ? IntPtr.Zero : userData.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both stay reachable until the Java call returns.
				global::System.GC.KeepAlive (errorCallback);
				global::System.GC.KeepAlive (userData);
			}
		}

		/// <summary>
		/// Delegate cache for setIntermediateResultCallback.
		/// </summary>
		static Delegate cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_;
		static Delegate GetSetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_Handler ()
		{
			if (cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_ == null)
				cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_);
			return cb_setIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_;
		}

		static void n_SetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intermediateResultCallback, IntPtr native_userData)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java callback as its C# interface.
			global::Com.Dynamsoft.Dbr.IIntermediateResultCallback intermediateResultCallback = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.IIntermediateResultCallback> (native_intermediateResultCallback, JniHandleOwnership.DoNotTransfer);
			// Wraps the user data without owning it.
			global::Java.Lang.Object userData = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_userData, JniHandleOwnership.DoNotTransfer);
			__this.SetIntermediateResultCallback (intermediateResultCallback, userData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='setIntermediateResultCallback' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.IntermediateResultCallback'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setIntermediateResultCallback", "(Lcom/dynamsoft/dbr/IntermediateResultCallback;Ljava/lang/Object;)V", "GetSetIntermediateResultCallback_Lcom_dynamsoft_dbr_IntermediateResultCallback_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetIntermediateResultCallback (global::Com.Dynamsoft.Dbr.IIntermediateResultCallback intermediateResultCallback, global::Java.Lang.Object userData)
		{
			// IntermediateResultCallback and Object in, void result.
			const string __id = "setIntermediateResultCallback.(Lcom/dynamsoft/dbr/IntermediateResultCallback;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((intermediateResultCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intermediateResultCallback).Handle);
				// userData passes by handle; null becomes Java null.
				__args [1] = new JniArgumentValue ((userData == null) ? IntPtr.Zero : userData.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps callback and userData reachable through the Java call.
				global::System.GC.KeepAlive (intermediateResultCallback);
				global::System.GC.KeepAlive (userData);
			}
		}

		/// <summary>
		/// Delegate cache for setModeArgument, the four-argument counterpart of getModeArgument.
		/// </summary>
		static Delegate cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
		static Delegate GetSetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ == null)
				cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_V) n_SetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_);
			return cb_setModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
		}

		static void n_SetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modesName, int index, IntPtr native_argumentName, IntPtr native_argumentValue)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Three of the four Java arguments are strings and are copied here; index passes as an
			// int.
			string modesName = JNIEnv.GetString (native_modesName, JniHandleOwnership.DoNotTransfer);
			string argumentName = JNIEnv.GetString (native_argumentName, JniHandleOwnership.DoNotTransfer);
			string argumentValue = JNIEnv.GetString (native_argumentValue, JniHandleOwnership.DoNotTransfer);
			__this.SetModeArgument (modesName, index, argumentName, argumentValue);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='setModeArgument' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("setModeArgument", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V", "GetSetModeArgument_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetModeArgument (string modesName, int index, string argumentName, string argumentValue)
		{
			// Descriptor (Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V means String,
			// int, String, String in and void out, so __args has four slots in that order.
			const string __id = "setModeArgument.(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V";
			IntPtr native_modesName = JNIEnv.NewString (modesName);
			IntPtr native_argumentName = JNIEnv.NewString (argumentName);
			// Three Java strings are created up front, and all three are deleted in finally.
			IntPtr native_argumentValue = JNIEnv.NewString (argumentValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_modesName);
				// index sits second, between the modes name and the argument name, as in
				// getModeArgument.
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (native_argumentName);
				__args [3] = new JniArgumentValue (native_argumentValue);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in creation order once Java returns or throws.
				JNIEnv.DeleteLocalRef (native_modesName);
				JNIEnv.DeleteLocalRef (native_argumentName);
				JNIEnv.DeleteLocalRef (native_argumentValue);
			}
		}

		/// <summary>
		/// Delegate cache for setTextResultCallback.
		/// </summary>
		static Delegate cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_;
		static Delegate GetSetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_Handler ()
		{
			if (cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_ == null)
				cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_);
			return cb_setTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_;
		}

		static void n_SetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textResultCallback, IntPtr native_userData)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java callback as ITextResultCallback for the override.
			global::Com.Dynamsoft.Dbr.ITextResultCallback textResultCallback = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.ITextResultCallback> (native_textResultCallback, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object userData = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_userData, JniHandleOwnership.DoNotTransfer);
			__this.SetTextResultCallback (textResultCallback, userData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='setTextResultCallback' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.TextResultCallback'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setTextResultCallback", "(Lcom/dynamsoft/dbr/TextResultCallback;Ljava/lang/Object;)V", "GetSetTextResultCallback_Lcom_dynamsoft_dbr_TextResultCallback_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetTextResultCallback (global::Com.Dynamsoft.Dbr.ITextResultCallback textResultCallback, global::Java.Lang.Object userData)
		{
			// TextResultCallback and Object in, void result.
			const string __id = "setTextResultCallback.(Lcom/dynamsoft/dbr/TextResultCallback;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Cast to Java.Lang.Object for the handle; a null callback sends Java null.
				__args [0] = new JniArgumentValue ((textResultCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textResultCallback).Handle);
				__args [1] = new JniArgumentValue ((userData == null) ? IntPtr.Zero : userData.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until Java has returned.
				global::System.GC.KeepAlive (textResultCallback);
				global::System.GC.KeepAlive (userData);
			}
		}

		/// <summary>
		/// Delegate cache for startFrameDecoding, which takes six ints and a String.
		/// </summary>
		static Delegate cb_startFrameDecoding_IIIIIILjava_lang_String_;
		static Delegate GetStartFrameDecoding_IIIIIILjava_lang_String_Handler ()
		{
			if (cb_startFrameDecoding_IIIIIILjava_lang_String_ == null)
				cb_startFrameDecoding_IIIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIIIIL_V) n_StartFrameDecoding_IIIIIILjava_lang_String_);
			return cb_startFrameDecoding_IIIIIILjava_lang_String_;
		}

		/// <summary>
		/// All six ints arrive as JNI ints; only templateName needs conversion.
		/// </summary>
		static void n_StartFrameDecoding_IIIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int maxQueueLength, int maxResultQueueLength, int width, int height, int stride, int enumImagePixelFormat, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			__this.StartFrameDecoding (maxQueueLength, maxResultQueueLength, width, height, stride, enumImagePixelFormat, templateName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='startFrameDecoding' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String']]"
		[Register ("startFrameDecoding", "(IIIIIILjava/lang/String;)V", "GetStartFrameDecoding_IIIIIILjava_lang_String_Handler")]
		public virtual unsafe void StartFrameDecoding (int maxQueueLength, int maxResultQueueLength, int width, int height, int stride, int enumImagePixelFormat, string templateName)
		{
			// Descriptor (IIIIIILjava/lang/String;)V: six ints then a String, void result.
			const string __id = "startFrameDecoding.(IIIIIILjava/lang/String;)V";
			// Only the template name needs a Java reference; it is deleted in finally.
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				// Seven slots in descriptor order: maxQueueLength, maxResultQueueLength, width,
				// height, stride, enumImagePixelFormat, templateName. Swapping two of the ints
				// would still compile, so this order is the only thing keeping them right.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (maxQueueLength);
				__args [1] = new JniArgumentValue (maxResultQueueLength);
				__args [2] = new JniArgumentValue (width);
				__args [3] = new JniArgumentValue (height);
				__args [4] = new JniArgumentValue (stride);
				__args [5] = new JniArgumentValue (enumImagePixelFormat);
				__args [6] = new JniArgumentValue (native_templateName);
				// No frame data travels with this call; AppendFrame is the member here that sends
				// byte arrays to the same Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_templateName);
			}
		}

		/// <summary>
		/// Delegate cache for startFrameDecodingEx.
		/// </summary>
		static Delegate cb_startFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_;
		static Delegate GetStartFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_Handler ()
		{
			if (cb_startFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_ == null)
				cb_startFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StartFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_);
			return cb_startFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_;
		}

		static void n_StartFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters, IntPtr native_templateName)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the FrameDecodingParameters argument without taking over its reference.
			global::Com.Dynamsoft.Dbr.FrameDecodingParameters parameters = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.FrameDecodingParameters> (native_parameters, JniHandleOwnership.DoNotTransfer);
			string templateName = JNIEnv.GetString (native_templateName, JniHandleOwnership.DoNotTransfer);
			__this.StartFrameDecodingEx (parameters, templateName);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='startFrameDecodingEx' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.dbr.FrameDecodingParameters'] and parameter[2][@type='java.lang.String']]"
		[Register ("startFrameDecodingEx", "(Lcom/dynamsoft/dbr/FrameDecodingParameters;Ljava/lang/String;)V", "GetStartFrameDecodingEx_Lcom_dynamsoft_dbr_FrameDecodingParameters_Ljava_lang_String_Handler")]
		public virtual unsafe void StartFrameDecodingEx (global::Com.Dynamsoft.Dbr.FrameDecodingParameters parameters, string templateName)
		{
			// FrameDecodingParameters and String in, void result.
			const string __id = "startFrameDecodingEx.(Lcom/dynamsoft/dbr/FrameDecodingParameters;Ljava/lang/String;)V";
			IntPtr native_templateName = JNIEnv.NewString (templateName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Parameters pass by handle and are of the type InitFrameDecodingParameters
				// returns; null becomes Java null.
				__args [0] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
				__args [1] = new JniArgumentValue (native_templateName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_templateName);
				// Keeps parameters alive until the call ends.
				global::System.GC.KeepAlive (parameters);
			}
		}

		/// <summary>
		/// Delegate cache for startScanning.
		/// </summary>
		static Delegate cb_startScanning;
		static Delegate GetStartScanningHandler ()
		{
			if (cb_startScanning == null)
				cb_startScanning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartScanning);
			return cb_startScanning;
		}

		static void n_StartScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's call to the managed StartScanning.
			__this.StartScanning ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='startScanning' and count(parameter)=0]"
		[Register ("startScanning", "()V", "GetStartScanningHandler")]
		public virtual unsafe void StartScanning ()
		{
			// Descriptor ()V: no parameters, no result.
			const string __id = "startScanning.()V";
			try {
				// Forwards with no argument block.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for stopFrameDecoding.
		/// </summary>
		static Delegate cb_stopFrameDecoding;
		static Delegate GetStopFrameDecodingHandler ()
		{
			if (cb_stopFrameDecoding == null)
				cb_stopFrameDecoding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopFrameDecoding);
			return cb_stopFrameDecoding;
		}

		static void n_StopFrameDecoding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the managed StopFrameDecoding, which a subclass may override.
			__this.StopFrameDecoding ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='stopFrameDecoding' and count(parameter)=0]"
		[Register ("stopFrameDecoding", "()V", "GetStopFrameDecodingHandler")]
		public virtual unsafe void StopFrameDecoding ()
		{
			// ()V; the stopping counterpart by name to startFrameDecoding and
			// startFrameDecodingEx.
			const string __id = "stopFrameDecoding.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for stopScanning.
		/// </summary>
		static Delegate cb_stopScanning;
		static Delegate GetStopScanningHandler ()
		{
			if (cb_stopScanning == null)
				cb_stopScanning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopScanning);
			return cb_stopScanning;
		}

		static void n_StopScanning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Routes Java's call to the managed StopScanning.
			__this.StopScanning ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='stopScanning' and count(parameter)=0]"
		[Register ("stopScanning", "()V", "GetStopScanningHandler")]
		public virtual unsafe void StopScanning ()
		{
			// ()V: no parameters, no result.
			const string __id = "stopScanning.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the EnumPresetTemplate overload of updateRuntimeSettings.
		/// </summary>
		static Delegate cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_;
		static Delegate GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_Handler ()
		{
			if (cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_ == null)
				cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_);
			return cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_;
		}

		static void n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enumTpl)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// EnumPresetTemplate is a Java object here, so it is wrapped rather than read as an
			// int.
			global::Com.Dynamsoft.Dbr.EnumPresetTemplate enumTpl = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.EnumPresetTemplate> (native_enumTpl, JniHandleOwnership.DoNotTransfer);
			__this.UpdateRuntimeSettings (enumTpl);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='updateRuntimeSettings' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dbr.EnumPresetTemplate']]"
		[Register ("updateRuntimeSettings", "(Lcom/dynamsoft/dbr/EnumPresetTemplate;)V", "GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_EnumPresetTemplate_Handler")]
		public virtual unsafe void UpdateRuntimeSettings (global::Com.Dynamsoft.Dbr.EnumPresetTemplate enumTpl)
		{
			// Descriptor takes one EnumPresetTemplate object and returns void.
			const string __id = "updateRuntimeSettings.(Lcom/dynamsoft/dbr/EnumPresetTemplate;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null literal passed to UpdateRuntimeSettings does not compile because it
				// matches both overloads; a typed null variable sends Java null.
				__args [0] = new JniArgumentValue ((enumTpl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) enumTpl).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps enumTpl alive through the call.
				global::System.GC.KeepAlive (enumTpl);
			}
		}

		/// <summary>
		/// Delegate cache for the PublicRuntimeSettings overload of updateRuntimeSettings.
		/// </summary>
		static Delegate cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_;
		static Delegate GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_Handler ()
		{
			if (cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_ == null)
				cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_);
			return cb_updateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_;
		}

		static void n_UpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
		{
			global::Com.Dynamsoft.Dbr.BarcodeReader __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.BarcodeReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the settings object passed from Java.
			global::Com.Dynamsoft.Dbr.PublicRuntimeSettings settings = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.PublicRuntimeSettings> (native_settings, JniHandleOwnership.DoNotTransfer);
			__this.UpdateRuntimeSettings (settings);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='BarcodeReader']/method[@name='updateRuntimeSettings' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dbr.PublicRuntimeSettings']]"
		[Register ("updateRuntimeSettings", "(Lcom/dynamsoft/dbr/PublicRuntimeSettings;)V", "GetUpdateRuntimeSettings_Lcom_dynamsoft_dbr_PublicRuntimeSettings_Handler")]
		public virtual unsafe void UpdateRuntimeSettings (global::Com.Dynamsoft.Dbr.PublicRuntimeSettings settings)
		{
			// One PublicRuntimeSettings in, void result; the same type the RuntimeSettings getter
			// returns.
			const string __id = "updateRuntimeSettings.(Lcom/dynamsoft/dbr/PublicRuntimeSettings;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's existing handle; a null settings sends Java null.
				__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds settings reachable until the call returns.
				global::System.GC.KeepAlive (settings);
			}
		}

		/// <summary>
		/// Resolves every __id string above against the Java class named in this type's Register
		/// attribute, with BarcodeReader as the managed peer type; being static readonly, one
		/// instance serves all objects, and class_ref, ThresholdClass and ThresholdType all read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/BarcodeReader", typeof (BarcodeReader));
	}

}
