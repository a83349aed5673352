/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;
namespace Resources.Styles {
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Components : global::Xamarin.Forms.ResourceDictionary {
        
        public Components() {
            // Loads the entries declared in the matching XAML; without this call the dictionary
            // stays empty.
            this.InitializeComponent();
        }
    }
}
