/*
 * Code-behind for a Xamarin.Forms content view with build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Standard.Claims
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Claims : ContentView
    {
        public Claims()
        {
            // Builds the view's XAML-defined elements before anything uses them.
            InitializeComponent();
        }
    }
}
