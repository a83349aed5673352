/*
 * Mirrors the Java class com/dynamsoft/dbr/EnumIntermediateResultType as a managed peer holding
 * fifteen int constants that name kinds of intermediate result. IrtNoResult is 0, and the other
 * fourteen are single bits from 1 up to 8192, so they fill bits 0 through 13 with no gaps or
 * overlaps. Because they are C# const fields, callers get the values at compile time. The JNI
 * plumbing through _members is used only when an instance is constructed or when the class handle
 * is needed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// Represent the type of intermediate results that DBR can provide.
    /// </summary>	
    [global::Android.Runtime.Register ("com/dynamsoft/dbr/EnumIntermediateResultType", DoNotGenerateAcw=true)]
    public class EnumIntermediateResultType : global::Java.Lang.Object {

        /// <summary>
        /// JNI class handle read from the shared static _members table.
        /// </summary>
        internal static new IntPtr class_ref {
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

        protected EnumIntermediateResultType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// The JNI name must match the Java class exactly, because handles, construction and
        /// lookups in this class all go through this one table.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dbr/EnumIntermediateResultType", typeof (EnumIntermediateResultType));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dbr']/class[@name='EnumIntermediateResultType']/constructor[@name='EnumIntermediateResultType' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe EnumIntermediateResultType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Non-zero means the Java side already made the object and is binding this peer to it,
            // so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // The wrapper takes ownership of the new local reference before
                // FinishCreateInstance completes construction on it.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }
        [global::Android.Runtime.Register ("IRT_BINARIZED_IMAGE")]
        public const int IrtBinarizedImage = (int) 64;

        [global::Android.Runtime.Register ("IRT_COLOUR_CLUSTERED_IMAGE")]
        public const int IrtColourClusteredImage = (int) 2;

        [global::Android.Runtime.Register ("IRT_COLOUR_CONVERTED_GRAYSCALE_IMAGE")]
        public const int IrtColourConvertedGrayscaleImage = (int) 4;
        [global::Android.Runtime.Register ("IRT_CONTOUR")]
        public const int IrtContour = (int) 256;

        [global::Android.Runtime.Register ("IRT_FORM")]
        public const int IrtForm = (int) 1024;

        [global::Android.Runtime.Register ("IRT_LINE_SEGMENT")]
        public const int IrtLineSegment = (int) 512;

        /// <summary>
        /// Zero has no set bits, so x &amp; IrtNoResult is always 0 and this value can only be
        /// detected by equality.
        /// </summary>
        [global::Android.Runtime.Register ("IRT_NO_RESULT")]
        public const int IrtNoResult = (int) 0;

        /// <summary>
        /// Together with the other thirteen single-bit values this fills bits 0 to 13, whose OR is
        /// 16383. For example, IrtOriginalImage | IrtContour = 1 | 256 = 257.
        /// </summary>
        [global::Android.Runtime.Register ("IRT_ORIGINAL_IMAGE")]
        public const int IrtOriginalImage = (int) 1;

        /// <summary>
        /// 8192 is bit 13, the highest value defined here.
        /// </summary>
        [global::Android.Runtime.Register ("IRT_PREDETECTED_QUADRILATERAL")]
        public const int IrtPredetectedQuadrilateral = (int) 8192;

        [global::Android.Runtime.Register ("IRT_PREDETECTED_REGION")]
        public const int IrtPredetectedRegion = (int) 16;

        [global::Android.Runtime.Register ("IRT_PREPROCESSED_IMAGE")]
        public const int IrtPreprocessedImage = (int) 32;

        [global::Android.Runtime.Register ("IRT_SEGMENTATION_BLOCK")]
        public const int IrtSegmentationBlock = (int) 2048;

        [global::Android.Runtime.Register ("IRT_TEXT_ZONE")]
        public const int IrtTextZone = (int) 128;

        [global::Android.Runtime.Register ("IRT_TRANSFORMED_GRAYSCALE_IMAGE")]
        public const int IrtTransformedGrayscaleImage = (int) 8;
        [global::Android.Runtime.Register ("IRT_TYPED_BARCODE_ZONE")]
        public const int IrtTypedBarcodeZone = (int) 4096;
    }
}
