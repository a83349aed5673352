/*
 * Holds the binding's type-registration hooks; RegisterPackages gives the type manager empty
 * package and converter arrays, so no Java package is mapped here.
 */
namespace Java.Interop
{
	/// <summary>Type and type member registration.</summary>
	class __TypeRegistrations {
		/// <summary>Register all Xamarin.Android.Bindings types.</summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("CodeQuality", "CA1516", Justification="Generated type.")]
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{
					
				},
				new global::System.Converter<string, global::System.Type> []{
				});
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var v = TypeManager.LookupTypeMapping (mappings, javaType);
			// A missing mapping returns null without calling Type.GetType.
			if (v is null)
				return null;
			return global::System.Type.GetType (v);
		}
	}
}
