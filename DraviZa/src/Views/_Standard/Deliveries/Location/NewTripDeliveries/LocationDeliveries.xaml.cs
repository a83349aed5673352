/*
 * Xamarin.Forms content view whose layout is defined entirely in its compiled XAML markup.
 */
using DraviZa.Views._Standard.Deliveries.Location.NewTripDeliveries;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Standard.Deliveries.Location.NewTripDeliveries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationDeliveries : ContentView
    {
        public LocationDeliveries()
        {
            // Builds the elements declared in the paired XAML, so it must run before they are
            // used.
            InitializeComponent();
        }
    }
}
