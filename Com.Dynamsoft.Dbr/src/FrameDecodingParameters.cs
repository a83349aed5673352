using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr {

	/// <summary>
	/// <para>If the source for the incoming image files is not a single image, instead it's a frame from a video source like a webcam, you need to describe the buffer coming from the capture card. In that case you can use the <c> FrameDecodingParameters </c> class to tell Barcode Reader the buffer structure.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dbr/FrameDecodingParameters
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dbr/FrameDecodingParameters", DoNotGenerateAcw=true)]
	public class FrameDecodingParameters : global::Java.Lang.Object {
		/// <summary>
		/// <para>Whether to filter the frame to be decoded when anterior frame is being decoded. <c> 0 </c> for disabled and <c> 1 </c> for enabled.</para>
		/// </summary>
		/// <java-name>
		/// autoFilter
		/// </java-name>
		[Register ("autoFilter")]
		public int AutoFilter {
			get {
				// The string is the Java field name plus its JNI type code (.I for int). It must
				// match the Java field exactly or the lookup fails at run time. Every get and set
				// goes straight to the Java object, and nothing is cached here.
				return _members.InstanceFields.GetInt32Value ("autoFilter.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("autoFilter.I", this, value);
			}
		}

		/// <summary>
		/// <para>Different methods to calculate the clarity of a decoded frame. <c> EnumClarityCalculationMethod </c> values are <c> CCM_INVALID </c>,<c> CCM_SOBEL </c> and <c> CCM_SMD </c>.</para>
		/// </summary>
		/// <java-name>
		/// clarityCalculationMethod
		/// </java-name>
		[Register ("clarityCalculationMethod")]
		public int ClarityCalculationMethod {
			get {
				return _members.InstanceFields.GetInt32Value ("clarityCalculationMethod.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("clarityCalculationMethod.I", this, value);
			}
		}

		/// <summary>
		/// <para>The method to evaluate the clarity levels of the frames to decode. <c> EnumClarityFilterMode </c> values are <c> CFM_INVALID </c> and <c> CFM_NORMAL </c>.</para>
		/// </summary>
		/// <java-name>
		/// clarityFilterMode
		/// </java-name>
		[Register ("clarityFilterMode")]
		public int ClarityFilterMode {
			get {
				return _members.InstanceFields.GetInt32Value ("clarityFilterMode.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("clarityFilterMode.I", this, value);
			}
		}

		/// <summary>
		/// <para>If the source for the incoming images is a video feed, the video frame rate can be assigned to this field.</para>
		/// </summary>
		/// <java-name>
		/// fps
		/// </java-name>
		[Register ("fps")]
		public int Fps {
			get {
				return _members.InstanceFields.GetInt32Value ("fps.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("fps.I", this, value);
			}
		}

		/// <summary>
		/// <para>The height of the video frame.</para>
		/// </summary>
		/// <java-name>
		/// height
		/// </java-name>
		[Register ("height")]
		public int Height {
			get {
				return _members.InstanceFields.GetInt32Value ("height.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("height.I", this, value);
			}
		}

		/// <summary>
		/// <para>The pixel format of the video frame. <c> EnumImagePixelFormat </c> values are <c> IPF_BINARY </c>, <c> IPF_BINARYINVERTED </c>, <c> IPF_GRAYSCALED </c>, <c> IPF_NV21 </c>, <c> IPF_RGB_565 </c>, <c> IPF_RGB_555 </c>, <c> IPF_RGB_888 </c>, <c> IPF_ARGB_8888 </c>, <c> IPF_RGB_161616 </c>, <c> IPF_ARGB_16161616 </c> </para>
		/// </summary>
		/// <java-name>
		/// imagePixelFormat
		/// </java-name>
		[Register ("imagePixelFormat")]
		public int ImagePixelFormat {
			get {
				return _members.InstanceFields.GetInt32Value ("imagePixelFormat.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("imagePixelFormat.I", this, value);
			}
		}

		/// <summary>
		/// <para>The length of calculation queue of the video frame. This value should equal to one of <c> 2 </c>, <c> 4 </c>, <c> 8 </c>, <c> 16 </c> and <c> 32 </c>.</para>
		/// </summary>
		/// <java-name>
		/// maxQueueLength
		/// </java-name>
		[Register ("maxQueueLength")]
		public int MaxQueueLength {
			get {
				return _members.InstanceFields.GetInt32Value ("maxQueueLength.I", this);
			}
			set {
				// The value is stored as given. The 2 to 32 rule in the summary is not checked on
				// this side.
				_members.InstanceFields.SetValue ("maxQueueLength.I", this, value);
			}
		}

		/// <summary>
		/// <para>The length of queue for the final result. This value should lower than <c> maxQueueLength </c>.</para>
		/// </summary>
		/// <java-name>
		/// maxResultQueueLength
		/// </java-name>
		[Register ("maxResultQueueLength")]
		public int MaxResultQueueLength {
			get {
				return _members.InstanceFields.GetInt32Value ("maxResultQueueLength.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("maxResultQueueLength.I", this, value);
			}
		}

		[Register ("region")]
		public global::Com.Dynamsoft.Dbr.RegionDefinition Region {
			get {
				// GetObjectValue yields a local reference. TransferLocalRef lets the wrapper take
				// it over, so it is released once instead of piling up in the local reference
				// table.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dbr.RegionDefinition> (_members.InstanceFields.GetObjectValue ("region.Lcom/dynamsoft/dbr/RegionDefinition;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set  {
				// The local reference only lives for this call. The Java field keeps its own
				// reference after SetValue, so deleting this one in finally leaves the field set,
				// and it is freed even if SetValue throws.
				var __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("region.Lcom/dynamsoft/dbr/RegionDefinition;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// <para>The step size of the scanning. <c> 0 </c> is invalid and the default step size is the image width or height * 0.01 if passing a negative value.</para>
		/// </summary>
		/// <java-name>
		/// stride
		/// </java-name>
		[Register ("stride")]
		public int Stride {
			get {
				return _members.InstanceFields.GetInt32Value ("stride.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("stride.I", this, value);
			}
		}

		/// <summary>
		/// <para>The threshold value for calling BarcodeScanViewCallback.onValueChanged. The value should between 0 and 1.</para>
		/// </summary>
		/// <java-name>
		/// threshold
		/// </java-name>
		[Register ("threshold")]
		public float Threshold {
			get {
				// .F marks a float field, so reading it as an int would fail the field lookup.
				return _members.InstanceFields.GetSingleValue ("threshold.F", this);
			}
			set {
				_members.InstanceFields.SetValue ("threshold.F", this, value);
			}
		}

		/// <summary>
		/// <para>The width of the video frame.</para>
		/// </summary>
		/// <java-name>
		/// width
		/// </java-name>
		[Register ("width")]
		public int Width {
			get {
				return _members.InstanceFields.GetInt32Value ("width.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("width.I", this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic",
			Justification = "Mirroring Android's non-static override method match.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This constructor is used when an existing Java object is wrapped. transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected FrameDecodingParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is one shared lookup table for the type, resolved from this Java class name. Every
		/// field access and the constructor go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/FrameDecodingParameters", typeof (FrameDecodingParameters));

		/// <summary>
		/// <para>The Constructor of this class.</para>
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe FrameDecodingParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer already exists. Creating another here would leave
			// two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

		  // Passing GetType() lets a managed subclass have its own Java type created instead of
		  // the plain class. ()V selects the no-argument Java constructor.
		  global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			try {
				// The handle must be attached before FinishCreateInstance runs the Java
				// constructor, so that call has a peer to act on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
