#pragma warning disable 1591

namespace DraviZa.Droid {

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "12.2.0.155")]
	public partial class Resource {

		public partial class Layout {

			// aapt-generated id value
			public const int Tabbar = 2130903040;

			// aapt-generated id value
			public const int Toolbar = 2130903041;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Layout () {
			}
		}

		public partial class Style {

			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}

			private Style () {
			}
		}
	}
}
#pragma warning restore 1591
