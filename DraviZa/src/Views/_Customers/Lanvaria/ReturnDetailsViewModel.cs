/*
 * Holds one trip for a return-details screen. It enables the pickup button unless the trip's
 * package type is a satchel, and hands pickup and back actions to delegates that are set from
 * outside.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CommandViewModel;
using DraviZa.Views.BaseViewModels;
using Newtonsoft.Json.Serialization;
using Utils;
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Lanvaria
{
    public class ReturnDetailsViewModel : ViewModelBase
    {
        public const string SATCHEL = "Satchel";
        public Action<TripDisplayEntry> OnPickupTrip;

        public TripDisplayEntry Trip
        {
            // Defaults to a fresh entry rather than null, so reading Trip.PackageType works before
            // any trip is assigned.
            get => Get(() => Trip, new TripDisplayEntry());
            set => Set(() => Trip, value);
        }

        [DependsUpon(nameof(Trip))]
        public void WhenTripChanges()
        {
            // Ordinal case-insensitive, so "satchel" also disables pickup; any other type, null
            // included, leaves it enabled.
            EnablePickupButton = String.Compare(Trip.PackageType, SATCHEL, StringComparison.OrdinalIgnoreCase) != 0;
        }

        public bool EnablePickupButton
        {
            get => Get(() => EnablePickupButton, true);
            set => Set(() => EnablePickupButton, value);
        }

        public ICommand OnPickup => Commands[nameof(OnPickup)];
        public void Execute_OnPickup()
        {
            // Nothing happens when no handler is attached.
            OnPickupTrip?.Invoke(Trip);
        }

        public delegate Task OnBackButtonEvent();
        public OnBackButtonEvent OnBackButton;

        public ICommand OnBack => Commands[nameof(OnBack)];
        public void Execute_OnBack()
        {
            // The back handler returns a Task, so it is awaited inside the dispatched lambda, and
            // skipped when unset.
            Dispatcher(async () =>
            {
                if (OnBackButton != null)
                {
                    await OnBackButton();
                }
            });
        }
    }
}
