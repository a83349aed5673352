// Stand-in for Java.Interop (JniPeerMembers and the JNI types that generated bindings call, and
// Mono.Android's TypeManager): the calls that the camera scanner's job makes are dispatched by JNI
// name to the Java-side stand-ins (AndroidHost.Jni); the others throw.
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
		private readonly long Bits;
		private readonly char Kind;

		public JniArgumentValue(bool value)
		{
			Bits = value ? 1 : 0;
			Kind = 'Z';
		}

		public JniArgumentValue(int value)
		{
			Bits = value;
			Kind = 'I';
		}

		/// <summary>
		/// The handle is kept as a number and turned back into its object through AndroidHost.Jni
		/// only when Value is read.
		/// </summary>
		public JniArgumentValue(IntPtr value)
		{
			Bits = (long)value;
			Kind = 'L';
		}

		/// <summary>
		/// The argument: a bool, an int, or the object that a handle stands for.
		/// </summary>
		internal object Value => Kind switch
		{
			'Z' => Bits != 0,
			'I' => (int)Bits,
			_ => AndroidHost.Jni.Get((IntPtr)Bits)
		};
	}

	public sealed class JniType
	{
		/// <summary>
		/// Never set in this stub, so this is always the default reference with a zero handle.
		/// </summary>
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		private readonly string JniPeerTypeName;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
		}

		public Type ManagedPeerType { get; }
		/// <summary>
		/// Field, static-member and peer-type access throw NotSupportedException here; only
		/// InstanceMethods works.
		/// </summary>
		public JniType JniPeerType => throw new NotSupportedException();
		public JniInstanceFields InstanceFields => throw new NotSupportedException();
		public JniInstanceMethods InstanceMethods => new JniInstanceMethods(JniPeerTypeName);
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
			private readonly string ClassName;

			internal JniInstanceMethods(string className)
			{
				ClassName = className;
			}

			/// <summary>
			/// The Java object of the class, made with the constructor's arguments.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference(AndroidHost.Jni.New(ClassName, AndroidHost.Jni.Arguments(constructorSignature, parameters)));

			/// <summary>
			/// Empty in this stub because StartCreateInstance already ran the constructor with its
			/// arguments.
			/// </summary>
			public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				AndroidHost.Jni.Call(((Java.Lang.Object)self).Handle, encodedMember, parameters);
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
