/*
 * Connects a pickup view model and a pharmacy-and-route selection view model to this view's
 * controls, so each view model's callbacks play sounds, show dialogs, scroll the list or switch
 * panels. The flow starts on the selection step. When a selection is confirmed, it is copied into
 * the pickup view model, the barcode scanner is shown and focused, and pickup processing begins.
 * The view model can send the user back to the selection step through the same routine the
 * constructor uses.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Globals;

namespace DraviZa.Views._Customers.Priority
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickupByBarcode : ContentView
    {
        public PickupByBarcode()
        {
            InitializeComponent();

            // No callback is set unless both binding contexts have the expected view model types.
            if(this.Root.BindingContext is PickupByBarcodeViewModel Pm)
            {
                if(this.SelectPharmacyAndRoute.BindingContext is SelectPharmacyAndRouteViewModel SPViewModel)
                {
                    Pm.OnNotCX = Sounds.PlayBadScanSound;
                    Pm.OnWarning = Sounds.PlayWarningSound;

                    Pm.OnNotPackage = async () =>
                    {
                        await Dialogs.ErrorDialog.Execute("Please scan a package barcode.", true);
                    };

                    Pm.OnAlreadyScanned = async () =>
                    {
                        await Dialogs.ErrorDialog.Execute("Package already scanned", true);
                    };

                    Pm.OnScrollIntoView = entry =>
                    {
                        this.CollectionView.ScrollTo(entry, position: ScrollToPosition.MakeVisible, animate:true);
                    };

                    // The cancel callback passes back whatever the confirm dialog's awaited call
                    // returns.
                    Pm.OnCancel = async () => await Dialogs.ConfirmDialog.Execute("Cancel pickup?");
                
                    SPViewModel.OnNext = async (string pharmacy, string pharmacyLocation, string level, string route) =>
                    {
                        Pm.PickupPharmacy = pharmacy;
                        Pm.PickupPharmacyLocation = pharmacyLocation;
                        Pm.PickupServiceLevel = level;
                        Pm.PickupRoute = route;

                        // The scanner is made visible before the panel switch, so the Focus call
                        // after it targets a shown control.
                        this.BarcodeScanner.IsVisible = true;
                        await this.FadeTo(this.SelectPharmacyAndRoute, this.ProcessPickups);
                        this.BarcodeScanner.Focus();

                        // Processing starts only after the four selection values are stored and
                        // the panels have switched.
                        await Pm.ProcessPickups();
                    };

                    Pm.OnShowLocation = () =>
                    {
                        ShowLocation();
                    };

                    // The view opens on the selection step with the scanner hidden.
                    ShowLocation();
                }
            }
        }

        /// <summary>
        /// Because this method is async void, callers continue without waiting for the panel switch
        /// to finish.
        /// </summary>
        private async void ShowLocation()
        {
            this.BarcodeScanner.IsVisible = false;
            await this.FadeTo(this.ProcessPickups, this.SelectPharmacyAndRoute);
        }

    }
}
