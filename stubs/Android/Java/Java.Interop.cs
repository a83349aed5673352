// Stand-in for Java.Interop (JniPeerMembers and the JNI types that generated bindings call, and
// Mono.Android's TypeManager): declarations only; the JNI runtime is not there, so the calls throw.
using System;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
	}

	public struct JniObjectReference
	{
		public JniObjectReference(IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue
	{
		public JniArgumentValue(bool value)
		{
		}

		public JniArgumentValue(int value)
		{
		}

		public JniArgumentValue(IntPtr value)
		{
		}
	}

	public sealed class JniType
	{
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			ManagedPeerType = managedPeerType;
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => throw new NotSupportedException();
		public JniInstanceFields InstanceFields => throw new NotSupportedException();
		public JniInstanceMethods InstanceMethods => throw new NotSupportedException();
		public JniStaticFields StaticFields => throw new NotSupportedException();
		public JniStaticMethods StaticMethods => throw new NotSupportedException();

		public sealed class JniInstanceFields
		{
			public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => throw new NotSupportedException();
			public int GetInt32Value(string encodedMember, IJavaPeerable self) => throw new NotSupportedException();
			public sbyte GetSByteValue(string encodedMember, IJavaPeerable self) => throw new NotSupportedException();
			public float GetSingleValue(string encodedMember, IJavaPeerable self) => throw new NotSupportedException();
			public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => throw new NotSupportedException();
			public void SetValue(string encodedMember, IJavaPeerable self, int value) => throw new NotSupportedException();
			public void SetValue(string encodedMember, IJavaPeerable self, sbyte value) => throw new NotSupportedException();
			public void SetValue(string encodedMember, IJavaPeerable self, float value) => throw new NotSupportedException();
		}

		public sealed class JniInstanceMethods
		{
			public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => throw new NotSupportedException();
			public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotSupportedException();
			public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotSupportedException();
			public unsafe bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotSupportedException();
			public unsafe int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotSupportedException();
			public unsafe JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw new NotSupportedException();
		}

		public sealed class JniStaticFields
		{
			public JniObjectReference GetObjectValue(string encodedMember) => throw new NotSupportedException();
		}

		public sealed class JniStaticMethods
		{
			public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw new NotSupportedException();
		}
	}

	public static class TypeManager
	{
		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) => throw new NotSupportedException();
		public static string LookupTypeMapping(string[] mappings, string javaType) => throw new NotSupportedException();
	}
}
