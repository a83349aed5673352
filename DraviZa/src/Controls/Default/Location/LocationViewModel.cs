using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using Utils;

namespace DraviZa.Controls.Default.Location
{
    public class LocationViewModel : TripsBaseViewModel
    {
        private Location _Owner;
        public Location Owner
        {
            get => _Owner;
            set
            {
                // The trips already held go to the owner as soon as it is set.
                _Owner = value;
                WhenTripDisplayEntriesChanges();
            }
        }

        public string Placeholder { get => Get(() => Placeholder, ""); set => Set(() => Placeholder, value); }

        public bool Scanning { get => Get(() => Scanning, true); set => Set(() => Scanning, value); }

        public string Barcode { get => Get(() => Barcode, ""); set => Set(() => Barcode, value); }

        [DependsUpon(nameof(Barcode))]
        public void WhenBarcodeChanges()
        {
            var Code = Barcode;

            if (Code.IsNotNullOrWhiteSpace())
            {
                // Emptied so that scanning the same location again counts as a new scan.
                Barcode = "";

                var Entries = Owner.TripDisplayEntries ?? TripDisplayEntries;
                var Items = Owner.OnFilterByBarcode(Entries, Owner.OnFormatBarcode(Code, Entries));

                STATUS[] StatFilter = Owner.TripStatusFilter;
                if (StatFilter != null)
                {
                    Items = new ObservableCollection<TripDisplayEntry>(Items.Where(E => StatFilter.Contains(E.Status)));
                }

                // A location without trips leaves the list as it was unless FilterOnEmpty is set.
                if (Items.Count > 0 || Owner.FilterOnEmpty)
                {
                    LocationItems = Items;
                }
            }
        }

        public ObservableCollection<TripDisplayEntry> LocationItems { get => Get(() => LocationItems, new ObservableCollection<TripDisplayEntry>()); set => Set(() => LocationItems, value); }

        [DependsUpon(nameof(LocationItems))]
        public void WhenLocationItemsChanges()
        {
            var Items = LocationItems ?? new ObservableCollection<TripDisplayEntry>();

            Owner.LocationItems = LocationItems;
            Owner.LocationCompanyName = Items.FirstOrDefault()?.DisplayCompany ?? "";
            // The ids go last, so a screen that moves on when they change finds the items and the
            // company already set.
            Owner.LocationTripIds = Items.Select(E => E.TripId).ToList();
        }

        public override void WhenTripDisplayEntriesChanges()
        {
            if (Owner != null)
            {
                Owner.TripDisplayEntries = TripDisplayEntries;
            }
        }

        public TripDisplayEntry SelectedItem { get => Get(() => SelectedItem, (TripDisplayEntry)null); set => Set(() => SelectedItem, value); }

        [DependsUpon(nameof(SelectedItem))]
        public void WhenSelectedItemChanges()
        {
            Owner.SelectedItem = SelectedItem;
        }

        public ICommand ItemTapped => Commands[nameof(ItemTapped)];

        /// <summary>
        /// Runs the owner's ItemTapped for a trip picked from the list; clearing the selection, or
        /// selecting an entry that is not listed, runs nothing.
        /// </summary>
        public void Execute_ItemTapped()
        {
            if (SelectedItem != null && LocationItems != null && LocationItems.Contains(SelectedItem))
            {
                // The owner gets the trip first, so the command sees it selected.
                Owner.SelectedItem = SelectedItem;

                var command = Owner.ItemTapped;
                if (command?.CanExecute(Owner) == true)
                {
                    command.Execute(Owner);
                }
            }
        }
    }
}
