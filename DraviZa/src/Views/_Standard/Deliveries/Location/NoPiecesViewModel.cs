/*
 * Drives a location screen whose trips are confirmed without scanning pieces, either one at a time
 * or as a batch of all trips with one status. Setting LocationItems ends any batch and reports
 * each unread trip as read. Choosing a trip, or starting a batch that builds a combined entry,
 * sets SelectedItem, which opens the details view through Owner. The details step hands back a
 * TripUpdate in UpdateItem, which is applied to the chosen trip or to every batched trip before
 * the trip leaves the list and the selection is cleared. ProcessingBatchMode and BatchStatus carry
 * the batch from BatchMode to the update handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DraviZa.Controls.Default.PiecesList;
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using TripUpdate = DraviZa.Views.BaseViewModels.TripUpdate;

namespace DraviZa.Views._Standard.Deliveries.Location
{
    public class NoPiecesViewModel : TripsBaseViewModel
    {
        /// <summary>
        /// Switches between the location and details views and cancels the screen; it must be set
        /// before a selection arrives, as the handlers call it without a null check.
        /// </summary>
        public NoPieces.NoPieces Owner;
        /// <summary>
        /// True from BatchMode until an update is applied or the user goes back; while set, the
        /// update handler acts on every trip of BatchStatus rather than on the selected one.
        /// </summary>
        bool ProcessingBatchMode;
        STATUS BatchStatus;

        void BatchMode(STATUS status)
        {
            // Nothing is batched when no trip at the location has this status.
            if (LocationItems == null || !LocationItems.Any(L => L.Status == status))
                return;

            // Set before SelectedItem below, so the selection handler keeps the AllowUndeliverable
            // computed here instead of taking it from the preference.
            ProcessingBatchMode = true;
            BatchStatus = status;

            var items = LocationItems.Where(L => L.Status == status).ToList();

            // Example: with undeliverable allowed, three matching trips offer it only if batching
            // undeliverable at a location is also allowed, while a single trip always offers it.
            AllowUndeliverable = Globals.Preferences.AllowUndeliverable
                                 && items.Count > 0 
                                 && (items.Count == 1 || Globals.Preferences.BatchUndeliverableAtLocation);

            decimal p = 0M, w = 0M;

            foreach (var i in items)
            {
                p += i.Pieces;
                w += i.Weight;
            }

            // The batch entry copies the first trip and shows summed pieces and weight, e.g. trips
            // with 2 and 3 pieces show 5.
            SelectedItem = new TripDisplayEntry(items.First()) { TripId = Globals.Resources.GetStringResource("MultipleItems"), Pieces = p, Weight = w };
        }

        public ICommand OnBatchPickupMode => Commands[nameof(OnBatchPickupMode)];
        public void Execute_OnBatchPickupMode()
        {
            BatchMode(STATUS.NEW);
        }

        public ICommand OnBatchDeliveryMode => Commands[nameof(OnBatchDeliveryMode)];
        public void Execute_OnBatchDeliveryMode()
        {
            BatchMode(STATUS.Delivery);
        }

        public ICollection<TripDisplayEntry> LocationItems
        {
            get { return Get(() => LocationItems, default(ICollection<TripDisplayEntry>)); }
            set { Set(() => LocationItems, value); }
        }

        [DependsUpon(nameof(LocationItems))]
        public void WhenLocationItemsChanges()
        {
            // A new list ends any batch and withdraws the undeliverable option until a trip is
            // selected again.
            ProcessingBatchMode = false;

            AllowUndeliverable = false;

            if (LocationItems != null)
            {
                foreach (var t in LocationItems)
                {
                    if (!t.ReadByDriver)
                    {
                        // Flagged before sending, so a trip whose entry turns up in a later list
                        // is not reported read a second time.
                        t.ReadByDriver = true;

                        UpdateFromObject(new ReadByDriver() { TripId = t.TripId });
                    }
                }
            }
        }

        public ICommand OnBackButton => Commands[nameof(OnBackButton)];
        public async void Execute_OnBackButton()
        {
            // Clearing the selection opens no view, as the selection handler ignores null.
            SelectedItem = null;

            ProcessingBatchMode = false;

            await Owner.Show(NoPieces.NoPieces.SHOW.LOCATION);
        }

        public IList<string> TripIdFilter
        {
            get { return Get(() => TripIdFilter, new List<string>()); }
            set { Set(() => TripIdFilter, value); }
        }

        public bool AllowUndeliverable
        {
            get { return Get(() => AllowUndeliverable, false);} 
            set { Set(() => AllowUndeliverable, value); }
        }

        public TripDisplayEntry SelectedItem
        {
            get { return Get(() => SelectedItem, default(TripDisplayEntry)); }
            set { Set(() => SelectedItem, value); }
        }

        [DependsUpon(nameof(SelectedItem))]
        public async void WhenSelectedItemChanges()
        {
            if (SelectedItem != null)
            {
                // A single trip takes the preference as it is; a batch keeps the value computed in
                // BatchMode.
                if (!ProcessingBatchMode)
                    AllowUndeliverable = Globals.Preferences.AllowUndeliverable;

                await Owner.Show(NoPieces.NoPieces.SHOW.DETAILS);
            }
        }

        public ICommand OnFinalised => Commands[nameof(OnFinalised)];
        public void Execute_OnFinalised()
        {
            // Trips left at the location return to its list; an empty or null list leaves the
            // screen through Owner.Cancel. The back handler is async and is not awaited here.
            if (LocationItems != null && LocationItems.Count > 0)
            {
                Execute_OnBackButton();
            }
            else
            {
                Owner.Cancel();
            }
        }

        public TripUpdate UpdateItem
        {
            get { return Get(() => UpdateItem, default(TripUpdate)); }
            set { Set(() => UpdateItem, value); }
        }

        [DependsUpon(nameof(UpdateItem))]
        public void WhenUpdateItemChanges()
        {
            var u = UpdateItem;

            // The reentry from clearing UpdateItem finds null and returns, leaving the batch state
            // and the selection to the outer call.
            if (u == null)
                return;

            UpdateItem = null;

            if (u != null)
            {
                if (!ProcessingBatchMode)
                    PickupDeliverTrip(u);
                else
                {
                    // In batch mode, we will now have to perform PickupDeliver on every trip in the entire list,
                    // then clear the list
                    if (LocationItems != null)
                    {
                        // The batch is the location's trips of the batch status. An undeliverable
                        // update is applied to it only when it was offered for it (one trip, or
                        // several when the preference allows it), each trip taking the
                        // undeliverable status; either way the list is emptied.
                        if (!u.IsUndeliverable || u.IsUndeliverable && AllowUndeliverable)
                        {
                            // Read once before the loop because u.Trip is replaced by each batched
                            // trip in turn, so reading it inside the loop would give that trip's
                            // own status.
                            var Status = u.Trip.Status;
                            foreach (var t in LocationItems.Where(L => L.Status == BatchStatus))
                            {
                                if (u.IsUndeliverable)
                                    t.Status = Status;
                                u.Trip = t;

                                PickupDeliverTrip(u);
                            }
                        }

                        // Replacing the list also runs WhenLocationItemsChanges, which ends batch
                        // mode and withdraws the undeliverable option.
                        LocationItems = new System.Collections.ObjectModel.ObservableCollection<TripDisplayEntry>();

                        TripIdFilter = new List<string>();
                    }
                }

                // After a batch, u.Trip is the last trip handled and the list is already empty, so
                // only the filter changes; for one trip its entry and id both go, e.g. filter [A,
                // B] with trip A becomes [B].
                string Id = u.Trip?.TripId;

                if (Id != null)
                {
                    var l = LocationItems;

                    l?.Remove((from Entry in l
                               where Entry.TripId == Id
                               select Entry).FirstOrDefault());

                    TripIdFilter = (from Tid in TripIdFilter
                                    where Tid != Id
                                    select Tid).ToList();
                }
            }

            ProcessingBatchMode = false;

            // Set after the batch flag is cleared, so the next selection reads the preference
            // again; a null selection opens no view.
            SelectedItem = null;
        }
    }
}
