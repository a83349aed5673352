/*
 * Holds the view state for a trip list control, namely whether distances are shown, the trip
 * entries on display and the current selection, and passes each selection change on to the owning
 * control.
 */
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Xamarin.Forms;
using XamlViewModel.Xamarin;
using ViewModelsBase;
using DraviZa.Views.BaseViewModels;

namespace DraviZa.Controls.Default
{
    public class BasicTripListViewModel : ViewModelBase
    {
        public BasicTripList Owner { get; set; }

        public bool ShowDistance
        {
            get => Get(() => ShowDistance, false);
            set => Set(() => ShowDistance, value);
        }

        public ObservableCollection<TripDisplayEntry> TripDisplayEntries
        {
            get => Get(() => TripDisplayEntries, new ObservableCollection<TripDisplayEntry>());
            set => Set(() => TripDisplayEntries, value);
        }

        protected override void OnInitialised()
        {
            base.OnInitialised();
            // The distance display follows the delivery geo-fence preference, which is read once
            // at initialisation.
            ShowDistance = Globals.Preferences.EnableDeliveryGeoFence;
        }

        public TripDisplayEntry SelectedItem
        {
            get => Get(() => SelectedItem, (TripDisplayEntry)null);
            set => Set(() => SelectedItem, value);
        }

        /// <summary>
        /// Runs when SelectedItem changes. Owner must be set before any selection is made, because
        /// it is used without a null check.
        /// </summary>
        [AViewModelBase.DependsUpon(nameof(SelectedItem))]
        public void WhenSelectedItemChanges()
        {
            Owner.SelectedItem = SelectedItem;
        }
    }
}
