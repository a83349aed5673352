/*
 * Builds the XAML-declared content, then, if the binding context is a ClaimViewModel, routes its
 * trip-not-found and already-scanned callbacks to error alerts on the main page and turns scanning
 * on.
 */
namespace DraviZa.Views._Customers.Lanvaria.Kiosk
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Text;
	using global::System.Linq;

	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;

	[global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class Claim : global::Xamarin.Forms.ContentView 
	{
		public Claim() 
		{
			this.InitializeComponent ();
			// The context is read just after InitializeComponent, so it is whatever the XAML set;
			// any other type yields null and nothing is wired.
			var _vm = (this.BindingContext as ClaimViewModel);
			
			if(!(_vm is null))
			{
			    _vm.OnTripNotFound = async (tripId) => {
			        var msg = Globals.Resources.GetStringResource("LanvariaShipmentNotFound");
			        await MainPage.Instance.DisplayAlert(Globals.Resources.GetStringResource("Error"), msg + ": " + tripId, Globals.Resources.GetStringResource("Cancel"));
			    };
			
			    _vm.OnAlreadyScanned = async (tripId) => {
			        var msg = Globals.Resources.GetStringResource("LanvariaAlreadyScanned");
			        // Unlike the not-found alert, the trip id comes before the message here.
			        await MainPage.Instance.DisplayAlert(Globals.Resources.GetStringResource("Error"), tripId + " " + msg, Globals.Resources.GetStringResource("Cancel"));
			    };
			
			    // Set after both callbacks are assigned.
			    _vm.Scanning = true;
			}
		}
	}
}
