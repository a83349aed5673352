/*
 * Chooses a delivery screen type from two device preferences, location-based and by-piece, and
 * passes it with this view to Applications.RunProgram.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Standard.Deliveries
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Loader : ContentView
    {
        public Loader()
        {
            InitializeComponent();
            bool piece = Globals.Preferences.DevicePreferences.ByPiece;
            if (Globals.Preferences.DevicePreferences.ByLocation)
            {
                Applications.RunProgram(this, piece ? typeof(Location.NewTripDeliveries.LocationDeliveries) : typeof(Location.NoPieces.NoPieces));
                // Without this return, the no-location screen would also be started after the
                // location one.
                return;
            }

            Applications.RunProgram(
                this,
                piece
                    ? typeof(NoLocation.Pieces.Pieces)
                    : typeof(NoLocation.NoPieces));
        }
    }
}
