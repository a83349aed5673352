// Stand-in for Mono.Android's Java.Lang.Object, Enum, Throwable and Exception: a managed object
// with a handle to its Java object (AndroidHost.Jni); the JNI parts the app does not reach throw.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		public Object()
		{
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => throw new NotSupportedException();

		protected virtual IntPtr ThresholdClass => throw new NotSupportedException();

		protected virtual Type ThresholdType => throw new NotSupportedException();

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => throw new NotSupportedException();

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => throw new NotSupportedException();

		/// <summary>
		/// Nothing is released in this stub: the handle's object stays in AndroidHost.Jni, while
		/// Mono.Android deletes the Java reference.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	public abstract class Enum : Object
	{
		protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class Throwable : System.Exception
	{
		public Throwable(string message = null) : base(message)
		{
		}
	}

	public class Exception : Throwable
	{
		public Exception(string message = null) : base(message)
		{
		}
	}
}
