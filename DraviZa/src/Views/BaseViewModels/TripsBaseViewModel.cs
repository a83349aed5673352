/*
 * Keeps one trip store per logged-in user that every trip view model shares, and turns its updates
 * into a filtered, sorted list of display entries. The constructor creates or reuses the static
 * instance under a lock and subscribes to its weak update, removal and status events. Those
 * events, and sort or filter changes from the main page, rebuild TripDisplayEntries from
 * Instance.Trips: entries are filtered by visibility, sorted by a primary and then a secondary
 * key, and passed through the geofence step. When delivery geofencing is on, GPS position changes
 * mark each entry as inside or outside the fence and move inside entries to the front. Trip and
 * scanned counts are mirrored into MainPageViewModel.Instance whenever it exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using DraviZa.Controls.Default;
using DraviZa.Modifications;
using Globals;
using Protocol.Data;
using Utils;
using WeakEvent;
using XamlViewModel.Xamarin;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DraviZa.Views.BaseViewModels
{
    public abstract class
        TripsBaseViewModel : ViewModelBase
    {
       #region Event Variables

        /// <summary>
        /// Turns the base instance's OnUpdateTrips, OnRemoveTrip and OnStatusUpdated overrides into
        /// weak events; only the outer constructor creates it.
        /// </summary>
        internal class TripsBaseViewModelInstanceImplementation : TripsBaseViewModelInstance
        {
            private readonly WeakEventSource<string>
                OnRemoveTripEvent = new WeakEventSource<string>();

            private readonly
                WeakEventSource<Dictionary<string, Trip>>
                OnUpdateTripsEvent = new WeakEventSource<Dictionary<string, Trip>>();


            private readonly
                WeakEventSource<Trip> OnUpdateStatusEvent =
                    new WeakEventSource<Trip>();

            /// <summary>
            /// One lock for all three events, so handlers for different events raised from
            /// different threads never run at the same time.
            /// </summary>
            private readonly object UpdateLock = new object();

            protected internal TripsBaseViewModelInstanceImplementation(string userName) : base(userName)
            {
            }

            public event EventHandler<string> OnOnRemoveTrip
            {
                add => OnRemoveTripEvent.Subscribe(value);
                remove => OnRemoveTripEvent.Unsubscribe(value);
            }

            public event EventHandler<Dictionary<string, Trip>> OnOnUpdateTrips
            {
                add => OnUpdateTripsEvent.Subscribe(value);
                remove => OnUpdateTripsEvent.Unsubscribe(value);
            }

            public event EventHandler<Trip> OnOnUpdateStatus
            {
                add => OnUpdateStatusEvent.Subscribe(value);
                remove => OnUpdateStatusEvent.Unsubscribe(value);
            }


            protected override void OnUpdateTrips(Dictionary<string, Trip> trips)
            {
                // Any exception from raising, including one thrown by a handler, is caught and
                // dropped, so it never reaches the caller of this override.
                try
                {
                    lock (UpdateLock)
                    {
                        OnUpdateTripsEvent.Raise(this, trips);
                    }
                }
                catch
                {
                }
            }

            protected override void OnRemoveTrip(string tripId)
            {
                try
                {
                    lock (UpdateLock)
                    {
                        OnRemoveTripEvent.Raise(this, tripId);
                    }
                }
                catch
                {
                }
            }

            protected override void OnStatusUpdated(Trip trip)
            {
                try
                {
                    lock (UpdateLock)
                    {
                        OnUpdateStatusEvent.Raise(this, trip);
                    }
                }
                catch
                {
                }
            }
        }

        #endregion Event Variables

        /// <summary>
        /// Guards the static Instance and UserName pair while it is checked, replaced or subscribed
        /// to.
        /// </summary>
        private static readonly object LockObject = new object();

        /// <summary>
        /// Shared by every TripsBaseViewModel subclass; holds the trips for the user recorded in
        /// UserName.
        /// </summary>
        private static TripsBaseViewModelInstanceImplementation Instance;

        internal ServiceLevelColours ServiceLevelColours
        {
            get
            {
                // Falls back to a fresh default when no instance has been created yet.
                return Instance?.ServiceLevelColours ?? new ServiceLevelColours();
            }
        }

        private readonly int GeoFenceRadius;
        private readonly bool UseFencing;
        public Action OnClose;
        protected Action<bool> OnPing;

        // Prevent re-entrancy into the position change handler
        private bool InPositionChange;
        /// <summary>
        /// Starts at -1 so the first count assigned, even zero, differs and goes through the setter
        /// to the main page and OnTripCountChange.
        /// </summary>
        private int _TripCount = -1;
        /// <summary>
        /// The user the current Instance was created for; the constructor compares it to decide
        /// whether to reuse that instance.
        /// </summary>
        private static string UserName;

        protected TripsBaseViewModel(string userName, bool hasDisplayedTrips = true)
        {
            TripsBaseViewModelInstanceImplementation Inst;

            lock (LockObject)
            {
                if (Instance != null)
                {
                    // Example: the instance was built for "a" and "b" now constructs a view model,
                    // so the old instance is disposed and a new one is made. If "a" comes again,
                    // the instance and its cached trips are reused.
                    if (UserName == null || UserName != userName)
                    {
                        // Another user has logged in!
                        Instance.Dispose();
                        Instance = null;
                    }
                }

                // The assignment inside the argument records the user name only when a new
                // instance is actually created.
                Instance = Instance ?? new TripsBaseViewModelInstanceImplementation(UserName = userName);

                Inst = Instance;

                // Bind directly to the instance
                if (hasDisplayedTrips)
                {
                    // The handlers go to weak event sources, so an unsubscribed view model can
                    // still be collected. The OnSortFilterChange and Service.OnPing lambdas below
                    // reach only this object and go to weak event sources too.
                    Inst.OnOnUpdateStatus += UpdateStatus;

                    Inst.OnOnUpdateTrips += UpdateTrips;
                    Inst.OnOnRemoveTrip += RemoveTrip;
                }
            }

            // The main page subscription is made outside the lock; it is skipped when no main page
            // view model exists yet.
            if (hasDisplayedTrips)
            {
                if (MainPageViewModel.Instance != null)
                {
                    MainPageViewModel.Instance.OnSortFilterChange +=
                        (_, tuple) =>
                        {
                            var (visibility, sort, secondarySort) = tuple;
                            OnSortFilterChange(visibility, sort, secondarySort);
                        };
                }

                // Called after the handlers are attached, so any update events it raises reach
                // this view model.
                Inst.GetTripsForDriver();
            }

            // Forwards service pings to the OnPing action a subclass may set; nothing happens
            // while it is null.
            Globals.Service.OnPing += (_, b) => { OnPing?.Invoke(b); };

            // The fencing flag and radius are read once here, so later preference changes do not
            // affect this view model.
            UseFencing = Globals.Preferences.EnableDeliveryGeoFence;

            if (UseFencing)
            {
                GeoFenceRadius = Globals.Preferences.DeliveryGeoFenceRadius;

                // The position handler is attached only when fencing is on.
                Globals.Gps.OnPositionChanged += OnGpsOnOnPositionChanged;
            }
        }

        /// <summary>
        /// Uses the currently logged-in user from Users.UserName.
        /// </summary>
        protected TripsBaseViewModel(bool hasDisplayedTrips) : this(Users.UserName, hasDisplayedTrips)
        {
        }

        protected TripsBaseViewModel() : this(true)
        {
        }

        /// <summary>
        /// Linear search by trip id returning the first match and its position in
        /// TripDisplayEntries, or (false, null, -1) when absent.
        /// </summary>
        private (bool, TripDisplayEntry, int) GetTrip(string tripId)
        {
            int Index = 0;
            foreach (var Tde in TripDisplayEntries)
            {
                if (Tde.TripId == tripId)
                {
                    return (true, Tde, Index);
                }

                Index++;
            }

            return (false, null, -1);
        }

        private void OnGpsOnOnPositionChanged()
        {
            // The parameterless GPS event supplies no point, so the current one is read from
            // Globals.Gps.
            OnGpsOnOnPositionChanged(this, Globals.Gps.CurrentGpsPoint);
        }

        private void OnGpsOnOnPositionChanged(object b, GpsPoint point)
        {
            if (!InPositionChange)
            {
                if (UseFencing)
                {
                    // The finally block clears this flag even when a fence check throws, so later
                    // position changes are not blocked.
                    InPositionChange = true;

                    try
                    {
                        bool Changed = false;
                        foreach (var Tde in TripDisplayEntries)
                        {
                            bool Within;
                            decimal Diff;

                            // Only Delivery-status trips are measured; every other entry counts as
                            // inside with a distance of zero.
                            if (Tde.Status == STATUS.Delivery)
                            {
                                (Within, Diff) = Tde.DeliveryGpsPoint.WithinGeoLocationRadius(point, GeoFenceRadius);
                            }
                            else
                            {
                                Within = true;
                                Diff = 0;
                            }

                            if (Tde.InsideFence != Within)
                            {
                                Changed = true;
                                Tde.InsideFence = Within;
                            }

                            Tde.DistanceDiff = Diff;
                        }

                        // The list is replaced only when some entry's fence state flipped.
                        // OrderByDescending is stable, so [A outside, B inside, C inside] becomes
                        // [B, C, A] and keeps the earlier sort within each group.
                        if (Changed)
                        {
                            TripDisplayEntries =
                                new ObservableCollection<TripDisplayEntry>(
                                    TripDisplayEntries.OrderByDescending(T => T.InsideFence));
                        }
                    }
                    finally
                    {
                        InPositionChange = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each of these pass-throughs does nothing when no shared instance exists.
        /// </summary>
        public void UpdateFromObject(IdBase updateObject)
        {
            Instance?.UpdateFromObject(updateObject);
        }

        public void PickupDeliverTrip(TripUpdate trip)
        {
            Instance?.PickupDeliverTrip(trip);
        }

        /// <summary>
        /// Wraps the entry with its optional proof text, signature and image into a TripUpdate for
        /// the shared instance.
        /// </summary>
        public void PickupDeliverTrip(TripDisplayEntry trip, string popPod = "", SignatureResult sig = null,
            byte[] image = null, string imageExtension = "")
        {
            Instance?.PickupDeliverTrip(
                new TripUpdate(trip, popPod, sig, image, imageExtension));
        }

        /// <summary>
        /// Asks the shared instance to remove the trip; the displayed list is changed by the
        /// private handler of the same name when the instance raises its removal event.
        /// </summary>
        public void RemoveTrip(string tripId)
        {
            Instance?.RemoveTrip(tripId);
        }

        /// <summary>
        /// Returns a negative, zero or positive value for use as a List.Sort comparison. COMPANY
        /// compares each trip's delivery company when it is in Delivery status, and its pickup
        /// company otherwise. NEW puts read trips before unread ones. Unknown sort values compare as equal.
        /// </summary>
        public static int Compare(MainPageViewModel.SORT sort, TripDisplayEntry t1, TripDisplayEntry t2)
        {
            switch (sort)
            {
                case MainPageViewModel.SORT.ACCOUNT_ID:
                    return (string.Compare(t1.AccountId, t2.AccountId, StringComparison.InvariantCulture));

                case MainPageViewModel.SORT.TRIP_ID:
                    return (string.Compare(t1.TripId, t2.TripId, StringComparison.InvariantCulture));

                case MainPageViewModel.SORT.COMPANY:
                    return (string.Compare(t1.Status == STATUS.Delivery ? t1.DeliveryCompany : t1.PickupCompany,
                                           t2.Status == STATUS.Delivery ? t2.DeliveryCompany : t2.PickupCompany, StringComparison.InvariantCulture));

                case MainPageViewModel.SORT.DUE_DATE_TIME:

                    return DateTimeOffset.Compare(t1.DueTime, t2.DueTime);

                case MainPageViewModel.SORT.NEW:

                    // Example: t1 unread and t2 read gives 1 - 0 = 1, so t1 sorts after t2.
                    return (t1.ReadByDriver ? 0 : 1) - (t2.ReadByDriver ? 0 : 1);

                case MainPageViewModel.SORT.REFERENCE:
                    return (string.Compare(t1.Reference, t2.Reference, StringComparison.InvariantCulture));

                case MainPageViewModel.SORT.STATUS:
                    // Compares the statuses as sbyte values, so the order follows the enum's
                    // underlying numbers.
                    return (sbyte)t1.Status - (sbyte)t2.Status;
            }

            return (0);
        }

        protected virtual void OnSortFilterChange(MainPageViewModel.VISIBILITY visibility,
            MainPageViewModel.SORT primarySort, MainPageViewModel.SORT secondarySort)
        {
            // Sorts the list in place; the secondary key is used only to break primary ties, and
            // entries equal on both keys may come out in any order because List.Sort is not
            // stable.
            ObservableCollection<TripDisplayEntry> sorted(List<TripDisplayEntry> trips)
            {
                trips.Sort((t1, t2) =>
                {
                    int iResult = Compare(primarySort, t1, t2);

                    if (iResult == 0)
                    {
                        iResult = Compare(secondarySort, t1, t2);
                    }

                    return (iResult);
                });

                return new ObservableCollection<TripDisplayEntry>(trips);
            }

            // With the when guards, a DELIVERIES or NEW filter whose condition fails falls through
            // to default, which returns true only for PICKUPS with a NEW or SCHEDULED trip.
            bool constraint(Protocol.Data.TripUpdate b)
            {
                switch (visibility)
                {
                    case MainPageViewModel.VISIBILITY.ALL:
                        return true;
                    case MainPageViewModel.VISIBILITY.DELIVERIES when b.Status1 == STATUS.Delivery:
                    case MainPageViewModel.VISIBILITY.NEW when !b.ReadByDriver:
                        return true;
                    default:
                        return visibility == MainPageViewModel.VISIBILITY.PICKUPS && (b.Status1 == STATUS.NEW ||
                                                                                      b.Status1 ==
                                                                                      STATUS.SCHEDULED);
                }
            }

            if (Instance != null)
            {
                var LevelColours = Instance.ServiceLevelColours;

                // Entries are rebuilt from Instance.Trips on every change, so per-entry values
                // such as InsideFence and DistanceDiff are not carried over from the old list.
                var trips = Trips.Values
                    .Where(t => constraint(t))
                    .Select(T => new TripDisplayEntry(T, LevelColours)).ToList();

                var tmp = sorted(trips);

                TripDisplayEntries = tmp;
                TripCount = tmp.Count;
                RaisePropertyChangedDelayed(nameof(TripDisplayEntries));

                // Runs the geofence step on the new entries so their fence state and distance are
                // set and the inside-first ordering is applied on top of the sort.
                OnGpsOnOnPositionChanged();
            }
        }

        /// <summary>
        /// Uses the main page's current filters; without a main page nothing is filtered or sorted.
        /// </summary>
        protected void FilterAndSortTrips()
        {
            if (MainPageViewModel.Instance != null)
            {
                var f = MainPageViewModel.Instance.Filters;

                OnSortFilterChange(f.Visibility, f.PrimarySort,
                    f.SecondarySort);
            }
        }

        private void UpdateStatus(object sender, Trip trip)
        {
            // The update is applied only to a trip that is currently displayed.
            var (Found, TDE, _) = GetTrip(trip.TripId);

            if (Found && TDE != null)
            {
                TDE.Status = trip.Status1;

                TDE.Status3 = trip.Status3;
                TDE.ReceivedByDevice = trip.ReceivedByDevice;
                TDE.ReadByDriver = trip.ReadByDriver;

                // The status is copied first, then the list is filtered and sorted again, because
                // a new status or read flag can move the trip into or out of the visible set or
                // change its sort position.
                FilterAndSortTrips();

                OnUpdateTripStatus(TDE);
                RaisePropertyChangedDelayed(nameof(TripDisplayEntries));
            }
        }

        private void RemoveTrip(object sender, string tripId)
        {
            var (Found, _, Index) = GetTrip(tripId);

            if (Found)
            {
                // Removes in place from the current collection at the index GetTrip found, then
                // updates the count.
                var ActualTripDisplayEntries = TripDisplayEntries;
                ActualTripDisplayEntries.RemoveAt(Index);

                TripCount = ActualTripDisplayEntries.Count;

                OnRemoveTrip(tripId);
                RaisePropertyChangedDelayed(nameof(TripDisplayEntries));
            }
        }

        /// <summary>
        /// Each id goes to the shared instance through the public RemoveTrip.
        /// </summary>
        protected void RemoveTrips(List<string> tripIds)
        {
            foreach (var tripId in tripIds)
            {
                RemoveTrip(tripId);
            }
        }

        private void UpdateTrips(object sender, Dictionary<string, Trip> trips)
        {
            if (Instance != null)
            {
                var SColours = Instance.ServiceLevelColours;

                // TripCount is first set from the full incoming dictionary. FilterAndSortTrips
                // then sets it again to the filtered count whenever MainPageViewModel.Instance
                // exists; without it, the full list is shown.
                var TripEntries =
                    new ObservableCollection<TripDisplayEntry>(trips.Select(T => new TripDisplayEntry(T.Value, SColours)));

                TripCount = TripEntries.Count;

                FilterAndSortTrips();

                if (MainPageViewModel.Instance == null)
                    TripDisplayEntries = TripEntries;

                // Raised in both cases so bindings pick up whichever list ended up in
                // TripDisplayEntries.
                RaisePropertyChangedDelayed(nameof(TripDisplayEntries));
            }
        }

        public ObservableCollection<TripDisplayEntry> TripDisplayEntries
        {
            // An empty collection is the default until a list is first assigned.
            get => Get(() => TripDisplayEntries, new ObservableCollection<TripDisplayEntry>());
            set => Set(() => TripDisplayEntries, value);
        }

        /// <summary>
        /// Runs after TripDisplayEntries changes; empty here so subclasses can override it.
        /// </summary>
        [DependsUpon(nameof(TripDisplayEntries))] public virtual void WhenTripDisplayEntriesChanges()
        {
        }

        /// <summary>
        /// Without an instance each read returns a new empty dictionary, so anything added to it is
        /// lost.
        /// </summary>
        public Dictionary<string, Trip> Trips => Instance == null
            ? new Dictionary<string, Trip>()
            : Instance.Trips;

        public string LocationFilter
        {
            get => Get(() => LocationFilter, "");
            set => Set(() => LocationFilter, value);
        }


        /// <summary>
        /// Rebuilds from all trips, keeping entries whose DisplayLocation equals the filter
        /// exactly; a null or empty filter keeps every trip. Visibility, sort order and TripCount
        /// are not applied here.
        /// </summary>
        [DependsUpon(nameof(LocationFilter))]
        public void WhenLocationFilterChanges()
        {
            if (Instance != null)
            {
                var newList = new ObservableCollection<TripDisplayEntry>();

                var LocationFilter = this.LocationFilter;
                var AllLocations = LocationFilter.IsNullOrEmpty();

                foreach (var pair in Trips)
                {
                    var tde = new TripDisplayEntry(pair.Value, Instance.ServiceLevelColours);

                    if (AllLocations || tde.DisplayLocation == LocationFilter)
                    {
                        newList.Add(tde);
                    }
                }

                TripDisplayEntries = newList;
            }
        }

        /// <summary>
        /// The setter acts only on a changed value, pushing it to the main page and then to
        /// OnTripCountChange.
        /// </summary>
        protected int TripCount
        {
            get => _TripCount; set
            {
                if (value != _TripCount)
                {
                    _TripCount = value;
                    if (MainPageViewModel.Instance != null)
                    {
                        MainPageViewModel.Instance.TripCount = value;
                    }
                    OnTripCountChange(value);
                }
            }
        }
     
        /// <summary>
        /// Getters read the main page directly and fall back to false; setters go through
        /// Dispatcher and do nothing without a main page.
        /// </summary>
        public bool ShowTripCount
        {
            get => MainPageViewModel.Instance?.ShowTripCount ?? false;
            set
            {
                if (MainPageViewModel.Instance != null)
                {
                    Dispatcher(() => { MainPageViewModel.Instance.ShowTripCount = value; });
                }
            }
        }

        public bool ShowScannedCount
        {
            get => MainPageViewModel.Instance?.ShowScannedCount ?? false;
            set
            {
                if (MainPageViewModel.Instance != null)
                {
                    Dispatcher(() => { MainPageViewModel.Instance.ShowScannedCount = value; });
                }
            }
        }

        /// <summary>
        /// Reads zero without a main page; writes go through Dispatcher, so a read right after a
        /// set may still return the old value.
        /// </summary>
        protected int ScannedCount
        {
            get => MainPageViewModel.Instance?.ScannedCount ?? 0;
            set
            {
                if (MainPageViewModel.Instance != null)
                {
                    Dispatcher(() => { MainPageViewModel.Instance.ScannedCount = value; });
                }
            }
        }

        /// <summary>
        /// Hook called after a displayed trip has been removed from TripDisplayEntries.
        /// </summary>
        protected virtual void OnRemoveTrip(string tripId)
        {
        }

        protected virtual void OnUpdateTrip(TripDisplayEntry trip)
        {
        }

        /// <summary>
        /// Hook called with the entry whose status fields were just updated, after the list was
        /// filtered and sorted again.
        /// </summary>
        protected virtual void OnUpdateTripStatus(TripDisplayEntry trip)
        {
        }

        /// <summary>
        /// Hook called only when the trip count actually changes.
        /// </summary>
        protected virtual void OnTripCountChange(int count)
        {
        }
    }
}
