// Stand-in for the JNI runtime: Java objects live here under handles, and a call by JNI name and
// signature reaches the Java-side stand-in of the object's class, which is a managed class with
// methods of the Java names. A Java exception reaches the caller as a Java.Lang.Exception.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace AndroidHost
{
	public static class Jni
	{
		private static readonly Dictionary<IntPtr, object> Objects = new Dictionary<IntPtr, object>();
		private static long Next;

		/// <summary>
		/// The Java-side stand-ins, by JNI class name.
		/// </summary>
		private static readonly Dictionary<string, Type> Classes = new Dictionary<string, Type>
		{
			["com/dynamsoft/dbr/BarcodeReader"] = typeof(Dynamsoft.BarcodeReader)
		};

		public static IntPtr Add(object value)
		{
			lock (Objects)
			{
				var Handle = new IntPtr(++Next);
				Objects[Handle] = value;
				return Handle;
			}
		}

		public static object Get(IntPtr handle)
		{
			lock (Objects)
				return handle == IntPtr.Zero ? null : Objects[handle];
		}

		public static void Delete(IntPtr handle)
		{
			lock (Objects)
				Objects.Remove(handle);
		}

		/// <summary>
		/// The arguments of a call, as many as the signature lists; objects come by handle.
		/// </summary>
		internal static unsafe object[] Arguments(string signature, JniArgumentValue* parameters)
		{
			var Types = signature.Substring(1, signature.IndexOf(')') - 1);
			var Count = 0;
			for (var i = 0; i < Types.Length; i++, Count++)
			{
				while (Types[i] == '[')
					i++;
				if (Types[i] == 'L')
					i = Types.IndexOf(';', i);
			}
			var Values = new object[Count];
			for (var i = 0; i < Count; i++)
				Values[i] = parameters[i].Value;
			return Values;
		}

		public static IntPtr New(string className, object[] arguments) => Add(Invoke(() => Activator.CreateInstance(Classes[className], arguments)));

		internal static unsafe object Call(IntPtr self, string encodedMember, JniArgumentValue* parameters)
		{
			var Target = Get(self);
			var Dot = encodedMember.IndexOf('.');
			var Arguments = Jni.Arguments(encodedMember.Substring(Dot + 1), parameters);
			var Method = Target.GetType().GetMethods().Single(m => m.Name == encodedMember.Substring(0, Dot) && m.GetParameters().Length == Arguments.Length);
			return Invoke(() => Method.Invoke(Target, Arguments));
		}

		private static object Invoke(Func<object> call)
		{
			try
			{
				return call();
			}
			catch (TargetInvocationException e) when (e.InnerException is Java.Lang.Exception)
			{
				throw e.InnerException;
			}
		}
	}
}
