using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Controls.Default.Location
{
    /// <summary>
    /// A scanned location barcode picks the trips at that location out of TripDisplayEntries and
    /// lists them; tapping one selects it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Location : ContentView
    {
        private readonly LocationViewModel Model;

        /// <summary>
        /// The view model holding the driver's trips.
        /// </summary>
        public LocationViewModel TripsViewModel => Model;

        public Location()
        {
            InitializeComponent();

            // The view model is the one the XAML sets as Root's binding context; it passes its
            // changes back to this control.
            var model = (LocationViewModel)Root.BindingContext;
            model.Owner = this;
            Model = model;
        }

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(Location), "", propertyChanged: PlaceholderPropertyChanged);

        private static void PlaceholderPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Location location)
            {
                location.Model.Placeholder = newValue as string ?? "";
            }
        }

        public string Placeholder
        {
            set => SetValue(PlaceholderProperty, value);
            get => (string)GetValue(PlaceholderProperty);
        }

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(TripDisplayEntry), typeof(Location), null, BindingMode.TwoWay, propertyChanged: SelectedItemPropertyChanged);

        private static void SelectedItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Location location)
            {
                location.Model.SelectedItem = newValue as TripDisplayEntry;
            }
        }

        public TripDisplayEntry SelectedItem
        {
            set => SetValue(SelectedItemProperty, value);
            get => (TripDisplayEntry)GetValue(SelectedItemProperty);
        }

        /// <summary>
        /// The trips a scan is filtered from; the view model sets them to the driver's trips, and
        /// while they are null the view model's own are used.
        /// </summary>
        public static readonly BindableProperty TripDisplayEntriesProperty = BindableProperty.Create(nameof(TripDisplayEntries), typeof(ObservableCollection<TripDisplayEntry>), typeof(Location), null, BindingMode.TwoWay);

        public ObservableCollection<TripDisplayEntry> TripDisplayEntries
        {
            set => SetValue(TripDisplayEntriesProperty, value);
            get => (ObservableCollection<TripDisplayEntry>)GetValue(TripDisplayEntriesProperty);
        }

        /// <summary>
        /// When true a scan matching no trips empties the list; when false the list stays as it
        /// was.
        /// </summary>
        public static readonly BindableProperty FilterOnEmptyProperty = BindableProperty.Create(nameof(FilterOnEmpty), typeof(bool), typeof(Location), false);

        public bool FilterOnEmpty
        {
            set => SetValue(FilterOnEmptyProperty, value);
            get => (bool)GetValue(FilterOnEmptyProperty);
        }

        /// <summary>
        /// The ids of LocationItems, set whenever LocationItems changes.
        /// </summary>
        public static readonly BindableProperty LocationTripIdsProperty = BindableProperty.Create(nameof(LocationTripIds), typeof(IList<string>), typeof(Location), null, BindingMode.TwoWay);

        public IList<string> LocationTripIds
        {
            set => SetValue(LocationTripIdsProperty, value);
            get => (IList<string>)GetValue(LocationTripIdsProperty);
        }

        /// <summary>
        /// The trips at the scanned location, as listed.
        /// </summary>
        public static readonly BindableProperty LocationItemsProperty = BindableProperty.Create(nameof(LocationItems), typeof(ObservableCollection<TripDisplayEntry>), typeof(Location), null, BindingMode.TwoWay, propertyChanged: LocationItemsPropertyChanged);

        private static void LocationItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Location location)
            {
                location.Model.LocationItems = newValue as ObservableCollection<TripDisplayEntry>;
            }
        }

        public ObservableCollection<TripDisplayEntry> LocationItems
        {
            set => SetValue(LocationItemsProperty, value);
            get => (ObservableCollection<TripDisplayEntry>)GetValue(LocationItemsProperty);
        }

        public static readonly BindableProperty ItemTappedProperty = BindableProperty.Create(nameof(ItemTapped), typeof(ICommand), typeof(Location));

        public ICommand ItemTapped
        {
            set => SetValue(ItemTappedProperty, value);
            get => (ICommand)GetValue(ItemTappedProperty);
        }

        /// <summary>
        /// When set, only trips with one of these statuses are kept from a scan.
        /// </summary>
        public static readonly BindableProperty TripStatusFilterProperty = BindableProperty.Create(nameof(TripStatusFilter), typeof(STATUS[]), typeof(Location));

        public STATUS[] TripStatusFilter
        {
            set => SetValue(TripStatusFilterProperty, value);
            get => (STATUS[])GetValue(TripStatusFilterProperty);
        }

        /// <summary>
        /// The company of the first trip in LocationItems, "" when there is none.
        /// </summary>
        public static readonly BindableProperty LocationCompanyNameProperty = BindableProperty.Create(nameof(LocationCompanyName), typeof(string), typeof(Location), "", BindingMode.TwoWay);

        public string LocationCompanyName
        {
            set => SetValue(LocationCompanyNameProperty, value);
            get => (string)GetValue(LocationCompanyNameProperty);
        }

        /// <summary>
        /// Clears the location; scanning then stops when stopScanning is true, and goes on for the
        /// next location otherwise.
        /// </summary>
        public void Cancel(bool stopScanning)
        {
            Model.Barcode = "";
            Model.LocationItems = new ObservableCollection<TripDisplayEntry>();
            Model.Scanning = !stopScanning;
        }

        public void StartScanning()
        {
            Model.Scanning = true;
        }

        /// <summary>
        /// The scanned barcode as the location to match, trimmed.
        /// </summary>
        public virtual string OnFormatBarcode(string barcode, ObservableCollection<TripDisplayEntry> displayTrips)
        {
            return barcode.Trim();
        }

        /// <summary>
        /// The trips whose DisplayLocation is the barcode: the pickup location of a pickup, else
        /// the delivery location.
        /// </summary>
        public virtual ObservableCollection<TripDisplayEntry> OnFilterByBarcode(ObservableCollection<TripDisplayEntry> displayTrips, string barcode)
        {
            return new ObservableCollection<TripDisplayEntry>(displayTrips.Where(T => T.DisplayLocation == barcode));
        }
    }
}
