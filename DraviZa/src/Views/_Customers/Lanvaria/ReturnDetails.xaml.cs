/*
 * Xamarin.Forms content view whose layout comes from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReturnDetails : ContentView
    {
        public ReturnDetails()
        {
            // Builds the XAML-declared elements; named ones stay null until this runs.
            InitializeComponent();
        }
    }
}
