/*
 * Wraps protocol trips and their items as bindable display objects for the trip lists and details.
 * TripDisplayEntry copies a Trip's changeable state (status, pieces, weight, flags) into its own
 * notifying fields. It reads everything else straight from the Trip, choosing pickup or delivery
 * details from the status. It builds one TripItemsDisplayEntry per item, and the copy constructors
 * of both types carry over scan and visibility state, so a copy starts where the original stood.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Protocol.Data;
using Xamarin.Forms;

namespace DraviZa.Views.BaseViewModels
{
    /// <summary>
    /// A trip as the lists and details show it. Statuses below UNDELIVERABLE are pickups; the
    /// company, address and location shown are those of the pickup while it is one, else those of
    /// the delivery.
    /// </summary>
    public class TripDisplayEntry : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters can call this without
        /// an argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Raises PropertyChanged only when the value differs by object Equals, so assigning the
        /// same value again stays silent.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// The trip this entry shows.
        /// </summary>
        public Trip Trip { get; } = new Trip();

        /// <summary>
        /// Leaves Trip as a default new Trip and Items as an empty list, so the Trip-backed getters
        /// read from that default Trip.
        /// </summary>
        public TripDisplayEntry()
        {
        }

        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged is raised while the entry is
        /// built; the Trip is kept by reference and backs every read-only getter.
        /// </summary>
        public TripDisplayEntry(Trip trip, ServiceLevelColours colours)
        {
            Trip = trip;
            _TripId = trip.TripId;
            _Status = trip.Status1;
            _Status3 = trip.Status3;
            _ReadByDriver = trip.ReadByDriver;
            _ReceivedByDevice = trip.ReceivedByDevice;
            _Pieces = trip.Pieces;
            _Weight = trip.Weight;
            Items = trip.Items.Select(i => new TripItemsDisplayEntry(i)).ToList();
            // Takes the first colour entry whose ServiceLevel matches; a null colours list or no
            // match keeps the Transparent background and the White foreground.
            var Colour = colours?.FirstOrDefault(c => c.ServiceLevel == trip.ServiceLevel);
            if (Colour != null)
            {
                // Color.FromUint reads each number as packed alpha, red, green and blue.
                ServiceLevelBackgroundColor = Color.FromUint(Colour.Background_ARGB);
                ServiceLevelForegroundColor = Color.FromUint(Colour.Foreground_ARGB);
            }
        }

        /// <summary>
        /// Shares other's Trip object rather than copying it. It then overwrites the state the
        /// chained constructor read from that Trip with other's current values, including fence and
        /// visibility.
        /// </summary>
        public TripDisplayEntry(TripDisplayEntry other) : this(other.Trip, null)
        {
            _TripId = other.TripId;
            _Status = other.Status;
            _Status3 = other.Status3;
            _ReadByDriver = other.ReadByDriver;
            _ReceivedByDevice = other.ReceivedByDevice;
            _Pieces = other.Pieces;
            _Weight = other.Weight;
            _InsideFence = other.InsideFence;
            _DistanceDiff = other.DistanceDiff;
            _IsVisible = other.IsVisible;
            // Replaces the items the chained constructor built from the Trip with copies of
            // other's items, so scanned counts and balances carry over.
            Items = other.Items.Select(i => new TripItemsDisplayEntry(i)).ToList();
            // The chained constructor was given null colours, so the colours come from other
            // instead.
            ServiceLevelBackgroundColor = other.ServiceLevelBackgroundColor;
            ServiceLevelForegroundColor = other.ServiceLevelForegroundColor;
        }

        private string _TripId = "";
        public string TripId { get => _TripId; set => Set(ref _TripId, value); }

        private STATUS _Status;
        public STATUS Status
        {
            get => _Status;
            set
            {
                // IsPickup and IsDelivery derive from Status, so they are announced on every
                // assignment, even when Status did not change.
                Set(ref _Status, value);
                OnPropertyChanged(nameof(IsPickup));
                OnPropertyChanged(nameof(IsDelivery));
            }
        }

        private int _Status3;
        public int Status3 { get => _Status3; set => Set(ref _Status3, value); }

        private bool _ReadByDriver;
        public bool ReadByDriver { get => _ReadByDriver; set => Set(ref _ReadByDriver, value); }

        private bool _ReceivedByDevice;
        public bool ReceivedByDevice { get => _ReceivedByDevice; set => Set(ref _ReceivedByDevice, value); }

        private decimal _Pieces;
        public decimal Pieces { get => _Pieces; set => Set(ref _Pieces, value); }

        private decimal _Weight;
        public decimal Weight { get => _Weight; set => Set(ref _Weight, value); }

        private bool _InsideFence = true;
        public bool InsideFence { get => _InsideFence; set => Set(ref _InsideFence, value); }

        private decimal _DistanceDiff;

        /// <summary>
        /// Metres from the driver to the delivery point, 0 when not measured.
        /// </summary>
        public decimal DistanceDiff
        {
            get => _DistanceDiff;
            set
            {
                // DistanceAsString derives from DistanceDiff and has no setter of its own, so it
                // is announced here.
                Set(ref _DistanceDiff, value);
                OnPropertyChanged(nameof(DistanceAsString));
            }
        }

        /// <summary>
        /// Worked cases: 0 gives an empty string, 850 gives "850 m" and 1500 gives "1.5 km";
        /// separators follow the current culture.
        /// </summary>
        public string DistanceAsString => DistanceDiff == 0 ? "" : DistanceDiff >= 1000 ? $"{DistanceDiff / 1000:N1} km" : $"{DistanceDiff:N0} m";

        private bool _IsVisible = true;
        public bool IsVisible { get => _IsVisible; set => Set(ref _IsVisible, value); }

        /// <summary>
        /// Fixed row height, the same for every entry.
        /// </summary>
        public double Height => 80;

        /// <summary>
        /// Relies on enum order: every STATUS that sorts before UNDELIVERABLE counts as a pickup,
        /// while UNDELIVERABLE and every later status count as deliveries.
        /// </summary>
        public bool IsPickup => Status < STATUS.UNDELIVERABLE;
        public bool IsDelivery => !IsPickup;

        public string AccountId => Trip.AccountId;
        public string Reference => Trip.Reference;
        public string ServiceLevel => Trip.ServiceLevel;
        public string PackageType => Trip.PackageType;
        public Color ServiceLevelBackgroundColor { get; } = Color.Transparent;
        public Color ServiceLevelForegroundColor { get; } = Color.White;
        public DateTimeOffset DueTime => Trip.DueTime;
        public DateTimeOffset CallDate => Trip.CallTime;
        public DateTimeOffset DisplayTime => DueTime;

        public string PickupCompany => Trip.PickupCompany;
        public string PickupAddress => Trip.PickupAddress;
        public string PickupContact => Trip.PickupContactName;
        public string PickupPhone => Trip.PickupContactPhone;
        public string PickupNotes => Trip.PickupNotes;
        public string PickupBarcode => Trip.PickupBarcode;
        public string[] PickupAdresses => Lines(Trip.PickupAddress);

        public string DeliveryCompany => Trip.DeliveryCompany;
        public string DeliveryAddress => Trip.DeliveryAddress;
        public string DeliveryContact => Trip.DeliveryContactName;
        public string DeliveryPhone => Trip.DeliveryContactPhone;
        public string DeliveryNotes => Trip.DeliveryNotes;
        public string DeliveryBarcode => Trip.DeliveryBarcode;
        public string[] DeliveryAdresses => Lines(Trip.DeliveryAddress);

        /// <summary>
        /// Builds a new GpsPoint on each read from the Trip's delivery coordinates.
        /// </summary>
        public GpsPoint DeliveryGpsPoint => new GpsPoint { Latitude = Trip.DeliveryLatitude, Longitude = Trip.DeliveryLongitude };

        /// <summary>
        /// Splits on newlines, trims each line and drops empty ones; a null address gives an empty
        /// array. For example, a blank line between "1 Main St" and " Town " leaves two lines,
        /// which DisplayPickupAddress joins as "1 Main St, Town".
        /// </summary>
        private static string[] Lines(string address) => (address ?? "").Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        public string DisplayPickupAddress => string.Join(", ", PickupAdresses);
        public string DisplayDeliveryAddress => string.Join(", ", DeliveryAdresses);
        /// <summary>
        /// These follow IsPickup, so they switch from pickup to delivery details once Status
        /// reaches UNDELIVERABLE or beyond.
        /// </summary>
        public string DisplayCompany => IsPickup ? PickupCompany : DeliveryCompany;
        public string DisplayAddress => IsPickup ? DisplayPickupAddress : DisplayDeliveryAddress;
        public string DisplayLocation => IsPickup ? PickupBarcode : DeliveryBarcode;

        public IEnumerable<TripItemsDisplayEntry> Items { get; } = new List<TripItemsDisplayEntry>();
        /// <summary>
        /// False for an entry made without a Trip or for a trip with no items.
        /// </summary>
        public bool HasItems => Items.Any();
    }

    /// <summary>
    /// An item of a trip, with the pieces still to scan.
    /// </summary>
    public class TripItemsDisplayEntry : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Takes the name explicitly; only Scanned, Balance and IsVisible raise it.
        /// </summary>
        protected void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public TripItemsDisplayEntry()
        {
        }

        /// <summary>
        /// Balance starts equal to the item's Pieces and Scanned starts at zero, so a fresh item
        /// shows all its pieces still to scan.
        /// </summary>
        public TripItemsDisplayEntry(TripItem item)
        {
            Barcode = item.Barcode;
            ItemCode = item.ItemCode;
            Description = item.Description;
            Pieces = item.Pieces;
            Weight = item.Weight;
            Length = item.Length;
            Width = item.Width;
            Height = item.Height;
            Original = item.Original;
            QH = item.Qh;
            _Balance = item.Pieces;
        }

        /// <summary>
        /// Unlike the TripItem constructor, this one carries over Scanned, Balance and IsVisible,
        /// so scan progress survives the copy.
        /// </summary>
        public TripItemsDisplayEntry(TripItemsDisplayEntry other)
        {
            Barcode = other.Barcode;
            ItemCode = other.ItemCode;
            Description = other.Description;
            Pieces = other.Pieces;
            Weight = other.Weight;
            Length = other.Length;
            Width = other.Width;
            Height = other.Height;
            Original = other.Original;
            QH = other.QH;
            _Scanned = other.Scanned;
            _Balance = other.Balance;
            _IsVisible = other.IsVisible;
        }

        /// <summary>
        /// These auto-properties raise no PropertyChanged, so later changes to them do not reach
        /// bound views.
        /// </summary>
        public string Barcode { get; set; } = "";
        public string ItemCode { get; set; } = "";
        public string Description { get; set; } = "";
        public decimal Pieces { get; set; }
        public decimal Weight { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Original { get; set; }
        public decimal QH { get; set; }

        private decimal _Scanned;
        public decimal Scanned
        {
            get => _Scanned;
            set
            {
                // Announces on every assignment, whether or not the value changed.
                _Scanned = value;
                OnPropertyChanged(nameof(Scanned));
            }
        }

        private decimal _Balance;

        /// <summary>
        /// The pieces still to scan.
        /// </summary>
        public virtual decimal Balance
        {
            get => _Balance;
            set
            {
                _Balance = value;
                OnPropertyChanged(nameof(Balance));
            }
        }

        private bool _IsVisible = true;
        public virtual bool IsVisible
        {
            get => _IsVisible;
            set
            {
                _IsVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }
    }
}
