// Stand-in for Mono.Android's Android.Runtime (JNIEnv, the Java array and list wrappers, Register
// and the other attributes of bindings): declarations only; the JNI runtime is not there, so the
// JNI calls throw.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Java.Interop;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute
	{
		/// <summary>
		/// The name, signature and connector are thrown away here, while Mono.Android keeps them on
		/// the attribute.
		/// </summary>
		public RegisterAttribute(string name)
		{
		}

		public RegisterAttribute(string name, string signature, string connector)
		{
		}

		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public static class ResourceIdManager
	{
		/// <summary>
		/// Does nothing in this stub, so resource ids stay as compiled; Mono.Android updates them
		/// at startup.
		/// </summary>
		public static void UpdateIdValues()
		{
		}
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNIEnv
	{
		/// <summary>
		/// The handle stands for the managed string held in AndroidHost.Jni, not a Java string;
		/// null still gives IntPtr.Zero.
		/// </summary>
		public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : AndroidHost.Jni.Add(text);
		/// <summary>
		/// The transfer argument is ignored, so no local reference is deleted here, unlike
		/// Mono.Android with TransferLocalRef.
		/// </summary>
		public static string GetString(IntPtr value, JniHandleOwnership transfer) => (string)AndroidHost.Jni.Get(value);
		public static void DeleteLocalRef(IntPtr jobject) => AndroidHost.Jni.Delete(jobject);
		/// <summary>
		/// This conversion and the array ones below throw NotSupportedException in this stub;
		/// Mono.Android performs them through JNI.
		/// </summary>
		public static IntPtr ToLocalJniHandle(IJavaObject value) => throw new NotSupportedException();
		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => throw new NotSupportedException();
		public static IntPtr NewArray<T>(T[] array) => throw new NotSupportedException();
		public static void CopyArray<T>(T[] src, IntPtr dest) => throw new NotSupportedException();
		public static void CopyArray<T>(IntPtr src, T[] dest) => throw new NotSupportedException();
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate(Delegate dlg) => throw new NotSupportedException();
	}

	/// <summary>
	/// Every member of this class throws NotSupportedException here, as do JavaList and the stream
	/// wrappers below.
	/// </summary>
	public sealed class JavaArray<T> : Java.Lang.Object, IList<T>
	{
		public static JavaArray<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => throw new NotSupportedException();
		public static IntPtr ToLocalJniHandle(IList<T> value) => throw new NotSupportedException();

		T IList<T>.this[int index] { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		int ICollection<T>.Count => throw new NotSupportedException();
		bool ICollection<T>.IsReadOnly => throw new NotSupportedException();
		void ICollection<T>.Add(T item) => throw new NotSupportedException();
		void ICollection<T>.Clear() => throw new NotSupportedException();
		bool ICollection<T>.Contains(T item) => throw new NotSupportedException();
		void ICollection<T>.CopyTo(T[] array, int arrayIndex) => throw new NotSupportedException();
		bool ICollection<T>.Remove(T item) => throw new NotSupportedException();
		int IList<T>.IndexOf(T item) => throw new NotSupportedException();
		void IList<T>.Insert(int index, T item) => throw new NotSupportedException();
		void IList<T>.RemoveAt(int index) => throw new NotSupportedException();
		IEnumerator<T> IEnumerable<T>.GetEnumerator() => throw new NotSupportedException();
		IEnumerator IEnumerable.GetEnumerator() => throw new NotSupportedException();
	}

	public class JavaList : Java.Lang.Object, IList
	{
		public static JavaList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => throw new NotSupportedException();
		public static IntPtr ToLocalJniHandle(IList items) => throw new NotSupportedException();

		object IList.this[int index] { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		bool IList.IsFixedSize => throw new NotSupportedException();
		bool IList.IsReadOnly => throw new NotSupportedException();
		int ICollection.Count => throw new NotSupportedException();
		bool ICollection.IsSynchronized => throw new NotSupportedException();
		object ICollection.SyncRoot => throw new NotSupportedException();
		int IList.Add(object value) => throw new NotSupportedException();
		void IList.Clear() => throw new NotSupportedException();
		bool IList.Contains(object value) => throw new NotSupportedException();
		int IList.IndexOf(object value) => throw new NotSupportedException();
		void IList.Insert(int index, object value) => throw new NotSupportedException();
		void IList.Remove(object value) => throw new NotSupportedException();
		void IList.RemoveAt(int index) => throw new NotSupportedException();
		void ICollection.CopyTo(Array array, int index) => throw new NotSupportedException();
		IEnumerator IEnumerable.GetEnumerator() => throw new NotSupportedException();
	}

	public class InputStreamInvoker
	{
		public static Stream FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => throw new NotSupportedException();
	}

	public class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle(Stream value) => throw new NotSupportedException();
	}
}
