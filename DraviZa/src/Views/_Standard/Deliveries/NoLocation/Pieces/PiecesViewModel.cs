/*
 * Groups the trips that are handled together at one stop and confirms them as a unit after their
 * pieces are scanned. Selecting a trip makes it the master and collects into SelectedTrips the
 * trips on the same leg at the same pickup or delivery point. For a delivery, the group narrows to
 * trips that also share the master's pickup point. If a trip from another pickup point refers to
 * one of the group's trip ids or item codes, the group falls back to the master alone and a
 * warning is shown. Finalise stores the scanned total on the master and opens details; finalised
 * applies UpdateItem to every selected trip and returns to the trip list.
 */
using DraviZa.Controls.Default.PiecesList;
using DraviZa.Views.BaseViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DraviZa.Views._Standard.Deliveries.NoLocation.Pieces
{
    public class PiecesViewModel : TripsBaseViewModel
    {
        public Pieces Owner;

        public decimal TotalScanned
        {
            get { return Get(() => TotalScanned, 0M); }
            set { Set(() => TotalScanned, value); }
        }

        public PiecesViewModel() : base(false) { }

        public TripUpdate UpdateItem
        {
            get { return Get(() => UpdateItem, default(TripUpdate)); }
            set { Set(() => UpdateItem, value); }
        }

        public bool IsPickup
        {
            get { return Get(() => IsPickup, false); }
            set { Set(() => IsPickup, value); }
        }

        public TripDisplayEntry SelectedItem
        {
            get { return Get(() => SelectedItem, default(TripDisplayEntry)); }
            set { Set(() => SelectedItem, value); }
        }

        /// <summary>
        /// Chooses which end of the two trips to compare: the pickup fields for a pickup, the
        /// delivery fields otherwise.
        /// </summary>
        static bool CompareLocation(bool isPickup, TripDisplayEntry master, TripDisplayEntry trip)
        {
            if (isPickup)
                return MasterEqualsTrip(master.PickupBarcode, master.PickupCompany, master.PickupAddress,
                                        trip.PickupBarcode, trip.PickupCompany, trip.PickupAddress);
            else
                return MasterEqualsTrip(master.DeliveryBarcode, master.DeliveryCompany, master.DeliveryAddress,
                                        trip.DeliveryBarcode, trip.DeliveryCompany, trip.DeliveryAddress);
        }

        static bool ValidTrip(TripDisplayEntry master, TripDisplayEntry trip)
        {
            // A trip still to be picked up shares the master's pickup point; one on board, its
            // delivery point. Only trips on the master's leg are taken.
            return master.IsPickup == trip.IsPickup && CompareLocation(master.IsPickup, master, trip);
        }

        public IEnumerable<TripDisplayEntry> SelectedTrips
        {
            get { return Get(() => SelectedTrips, new List<TripDisplayEntry>()); }
            set { Set(() => SelectedTrips, value); }
        }

        /// <summary>
        /// Holds the group's trip ids and item codes in one set, so a trip id and an item code with
        /// the same text count as a match.
        /// </summary>
        private struct MasterInformation
        {
            public HashSet<string> MasterItems;
        }

        /// <summary>
        /// string.Compare treats two nulls as equal, so trips with no barcode and with null company
        /// and address on both sides still match.
        /// </summary>
        internal static bool MasterEqualsTrip(string masterLocation, string masterCompany, string masterAddress,
                                     string location, string company, string address)
        {
            // Same location barcode matches outright; otherwise both company and address must
            // match, ignoring case. A missing barcode matches nothing.
            return (!string.IsNullOrEmpty(masterLocation) && masterLocation == location || (string.Compare(masterCompany, company, System.StringComparison.OrdinalIgnoreCase) == 0 &&
                                                    string.Compare(masterAddress, address, System.StringComparison.OrdinalIgnoreCase) == 0));
        }

        /// <summary>
        /// True as soon as one of the entry's item codes is in the group's set; an entry without
        /// items is never a reference.
        /// </summary>
        static bool MasterIsReference(TripDisplayEntry entry, ref MasterInformation b)
        {
            if (entry.HasItems)
            {
                foreach (var ItemEntry in entry.Items)
                {
                    if (b.MasterItems.Contains(PiecesListViewModel.GetCode(ItemEntry)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        [DependsUpon(nameof(SelectedItem))]
        public async void WhenSelectedItemChanges()
        {
            var Master = SelectedItem;

            if (Master != null)
            {
                // Default to show them
                IsPickup = ShowPickupCompany = Master.IsPickup;
                ShowDeliveryCompany = !IsPickup;

                // Candidates come from the base view model's TripDisplayEntries: trips on the
                // master's leg that meet at the master's stop.
                var s = TripDisplayEntries.Where(T => ValidTrip(Master, T)).ToList();

                List<TripDisplayEntry> Share;

                bool c = false;

                // For a delivery, only trips that also come from the master's pickup point may be
                // confirmed together with it.
                if (Master.IsDelivery)
                {
                    Share = new List<TripDisplayEntry>();

                    // Walks backwards so that RemoveAt does not shift entries not yet visited;
                    // e.g. with 4 entries, removing index 3 leaves indexes 0 to 2 in place.
                    for (int i = s.Count; --i >= 0;)
                    {
                        var t = s[i];

                        if (CompareLocation(true, Master, t))
                        {
                            Share.Add(t);
                            s.RemoveAt(i);
                        }
                    }

                    // Gathers every trip id and item code of the group so that references from the
                    // remaining trips can be detected.
                    var b = new MasterInformation() { MasterItems = new HashSet<string>() };

                    foreach (var o in Share)
                    {
                        b.MasterItems.Add(o.TripId);

                        if (o.HasItems)
                        {
                            foreach (var i in o.Items)
                            {
                                b.MasterItems.Add(PiecesListViewModel.GetCode(i));
                            }
                        }
                    }

                    foreach (var o in s)
                    {
                        // A remaining trip that names a group trip id or shares an item code is
                        // tied to the group, so only the master is kept and c triggers the
                        // warning.
                        if (b.MasterItems.Contains(o.TripId) || MasterIsReference(o, ref b))
                        {
                            Share = new List<TripDisplayEntry>() { Master };
                            c = true;
                            break;
                        }
                    }
                }
                else
                {
                    // For a pickup, every trip at the same pickup point is taken.
                    Share = s;
                }

                SelectedTrips = Share;

                 foreach (var t in Share)
                 {
                     if (!t.ReadByDriver)
                     {
                         UpdateFromObject(new ReadByDriver() { TripId = t.TripId });
                     }
                 }

                Owner?.Show(Pieces.SHOW.PIECES_LIST);

                // The warning comes after the pieces list is shown, and only when the group fell
                // back to the master.
                if (c && Owner != null)
                {
                    await Owner.WarnSingle(Master.TripId);
                }
            }
        }

        // On Cancel clicked
        public ICommand OnCancel => Commands[nameof(OnCancel)];
        public void Execute_OnCancel()
        {
            SelectedItem = null;

            Owner?.Show(Pieces.SHOW.TRIP_LIST);
        }

        // On Continue clicked
        public ICommand OnFinalise => Commands[nameof(OnFinalise)];
        public void Execute_OnFinalise()
        {
            var m = SelectedItem;

            if (m != null)
            {

                // The scanned total replaces only the master's piece count before details open;
                // the other trips in the group keep theirs.
                m.Pieces = TotalScanned;

                Owner?.Show(Pieces.SHOW.DETAILS);
            }
        }

        // On Back button
        public ICommand OnBackButton => Commands[nameof(OnBackButton)];
        public void Execute_OnBackButton()
        {
            // Rebuilds the group from the master that is still selected and shows the pieces list
            // again, repeating any warning.
            WhenSelectedItemChanges();
        }

        public ICommand OnFinalised => Commands[nameof(OnFinalised)];
        public void Execute_OnFinalised()
        {
            var u = UpdateItem;

            if (u != null)
            {
                // One update object is reused, its Trip pointed at each group trip in turn before
                // it is applied; nothing is applied when UpdateItem is null.
                foreach (var t in SelectedTrips)
                {
                    u.Trip = t;

                    PickupDeliverTrip(u);
                }
            }

            // Clears the master and returns to the trip list whether or not an update was applied.
            Execute_OnCancel();
        }

        public bool ShowPickupCompany
        {
            get { return Get(() => ShowPickupCompany, true); }
            set { Set(() => ShowPickupCompany, value); }
        }

        public bool ShowDeliveryCompany
        {
            get { return Get(() => ShowDeliveryCompany, true); }
            set { Set(() => ShowDeliveryCompany, value); }
        }
    }
}
