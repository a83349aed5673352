/*
 * A content view whose constructor only loads its compiled XAML layout, with no code behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Priority
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectPharmacyAndRoute : ContentView
    {
        public SelectPharmacyAndRoute()
        {
            InitializeComponent();
        }
    }
}
