/*
 * Claims each scanned shipment for the signed-in driver. The shipment is listed at once, then
 * claimed and looked up in the background. If the lookup succeeds, the display row gets the
 * delivery address.
 */
using System.Collections.ObjectModel;
using AzureRemoteService;
using DraviZa.Modifications;
using Protocol.Data;
using Utils;
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Standard.Claims
{
    /// <summary>
    /// Each scanned shipment is claimed for the driver and shown with its delivery address, which
    /// stays the offline text while the server does not know the shipment.
    /// </summary>
    public class ClaimsViewModel : ViewModelBase
    {
        public bool IsScanning { get => Get(() => IsScanning, true); set => Set(() => IsScanning, value); }
        public int TotalScanned { get => Get(() => TotalScanned, 0); set => Set(() => TotalScanned, value); }
        public string Barcode { get => Get(() => Barcode, ""); set => Set(() => Barcode, value); }
        public ObservableCollection<TripDisplay> ClaimedTrips { get => Get(() => ClaimedTrips, new ObservableCollection<TripDisplay>()); set => Set(() => ClaimedTrips, value); }

        [DependsUpon(nameof(Barcode))]
        public void WhenBarcodeChanges()
        {
            var TripId = Barcode.Trim();
            // A blank or whitespace scan is ignored and left in the field.
            if (TripId.IsNotNullOrWhiteSpace())
            {
                Barcode = "";
                var Display = new TripDisplay(TripId);
                ClaimedTrips.Add(Display);
                // The total is the list size, so scanning the same id twice counts twice.
                TotalScanned = ClaimedTrips.Count;
                Tasks.RunVoid(() =>
                {
                    // The claim is waited on before the lookup, so the trip is fetched after the
                    // claim request has finished.
                    Azure.Client.RequestClaimTrip(CurrentVersion.APP_VERSION, Users.UserName, TripId).Wait();
                    var Trip = Azure.Client.RequestGetTrip(new GetTrip { TripId = TripId }).Result;
                    // Address lines are joined with commas, so "1 Main St\nTown" shows as "1 Main
                    // St, Town".
                    if (Trip is { Ok: true })
                        Dispatcher(() => Display.DeliveryAddress = string.Join(", ", Trip.DeliveryAddress.Split('\n')));
                });
            }
        }
    }
}
