/*
 * Turns trip entries into a scan checklist with one row per code and its piece count, then counts
 * barcode scans against those rows and decides when the finalise button is enabled. Setting
 * TripDisplayEntries rebuilds Items and resets both totals. Each new Barcode then matches a row,
 * lowers its balance and re-evaluates the button. ResetSelectedItem undoes one row's scans.
 * TotalScanned and TotalPieces are shared by all three paths.
 */
using DraviZa.Views.BaseViewModels;
using Globals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Utils;
using ViewModelsBase;

namespace DraviZa.Controls.Default.PiecesList
{
    public class PieceItemDisplayEntry : TripItemsDisplayEntry
    {
        /// <summary>
        /// The balance drives the row's state: zero hides it and below zero marks it in error. For
        /// example, Pieces 2 scanned 3 times gives Balance -1, so the row is visible and InError is
        /// true.
        /// </summary>
        public override decimal Balance
        {
            get => base.Balance;
            set
            {
                IsVisible = value != 0;
                InError = value < 0;
                base.Balance = value;
                OnPropertyChanged(nameof(InError));
            }
        }

        bool _InError = false;
        public bool InError
        {
            get => _InError;
            set
            {
                _InError = value;
                OnPropertyChanged(nameof(InError));
                OnPropertyChanged(nameof(NotInError));
            }
        }
        /// <summary>
        /// The InError setter raises changes for both properties, so bindings to either stay in
        /// step.
        /// </summary>
        public bool NotInError => !InError;

        public PieceItemDisplayEntry() { }
        public PieceItemDisplayEntry(TripItemsDisplayEntry item)
            : base(item)
        {

        }
    }

    public class PiecesListViewModel : XamlViewModel.Xamarin.ViewModelBase
    {
        /// <summary>
        /// Both flags stay false until OnInitialised copies them from Preferences.
        /// </summary>
        bool AllowOverScans = false;
        bool AllowUnderScans = false;
        /// <summary>
        /// Receives the scanned code when no row matches it. It is not called for blank input.
        /// </summary>
        public Action<string> OnBarcodeNotFound;

        /// <summary>
        /// These are plain fields with no change notification. WhenTripDisplayEntriesChanges sets
        /// both back to zero.
        /// </summary>
        public decimal TotalScanned = 0;
        public decimal TotalPieces = 0;

        protected override void OnInitialised()
        {
            base.OnInitialised();
            AllowUnderScans = Globals.Preferences.AllowUnderScans;
            AllowOverScans = Globals.Preferences.AllowOverScans;
        }

        public string Barcode { get => Get(() => Barcode, ""); set => Set(() => Barcode, value); }
        public bool IsScanning { get => Get(() => IsScanning, false); set => Set(() => IsScanning, value); }

        [DependsUpon50(nameof(Barcode))]
        public void WhenBarcodeChanges()
        {
            try
            {
                // The code is captured and Barcode cleared first, so scanning the same code again
                // is a new change. The empty value is ignored by the whitespace check.
                var code = Barcode;
                Barcode = "";

                if (code.IsNotNullOrWhiteSpace())
                {
                    foreach (var entry in Items)
                    {
                        // Matching uses exact, case-sensitive string equality, and only the first
                        // matching row is counted.
                        if (entry.Barcode == code)
                        {
                            entry.Scanned++;
                            entry.Balance--;
                            TotalScanned++;

                            // Only the scanned row's error flag is passed. For example, with
                            // TotalPieces 3 and a one-piece row scanned twice, that row's Balance
                            // is -1, so the result is AllowOverScans.
                            EnableFinaliseButton = FinaliseAllowed(entry.InError);
                            return;
                        }
                    }
                    OnBarcodeNotFound?.Invoke(code);
                }
            }
            finally
            {
                // Runs whether the code matched, missed or threw, so scanning always resumes.
                IsScanning = true;
            }
        }

        public bool ShowCancelButton { get => Get(() => ShowCancelButton, true); set => Set(() => ShowCancelButton, value); }
        public bool EnableFinaliseButton { get => Get(() => EnableFinaliseButton, false); set => Set(() => EnableFinaliseButton, value); }
        public ObservableCollection<PieceItemDisplayEntry> Items { get => Get(() => Items, new ObservableCollection<PieceItemDisplayEntry>()); set => Set(() => Items, value); }
        public PieceItemDisplayEntry SelectedItem { get => Get<PieceItemDisplayEntry>(() => SelectedItem, (PieceItemDisplayEntry)null); set => Set(() => SelectedItem, value); }

        public void ResetSelectedItem()
        {
            var item = SelectedItem;
            if (item != null)
            {
                SelectedItem = null;
                // The count is kept before zeroing, because it is still needed for the total.
                var s = item.Scanned;
                item.Scanned = 0;
                // Going through the Balance setter makes the row visible again and clears its
                // error flag.
                item.Balance = item.Pieces;
                // Only this item's scans are taken off the running total. The button follows the
                // new total by the rule of a scan; an item still over-scanned keeps to
                // AllowOverScans.
                TotalScanned -= s;
                // Unlike a scan, this checks every row for an error.
                EnableFinaliseButton = FinaliseAllowed(Items.Any(i => i.InError));
            }
        }

        /// <summary>
        /// The nested ternaries group from the right. An over-scan overall, or on an entry,
        /// follows AllowOverScans. Otherwise AllowUnderScans enables the button after any scan,
        /// and failing that the totals must match exactly. With no pieces to count, only pickups
        /// can finalise.
        /// </summary>
        private bool FinaliseAllowed(bool inError) => TotalPieces > 0 ? (TotalScanned > TotalPieces || inError ? AllowOverScans : AllowUnderScans && TotalScanned > 0 ? true : (TotalScanned == TotalPieces))
                                                                     : IsPickup;

        /// <summary>
        /// Defaults to true, and it alone decides the button when TotalPieces is 0.
        /// </summary>
        public bool IsPickup { get => Get(() => IsPickup, true); set => Set(() => IsPickup, value); }
        public ObservableCollection<TripDisplayEntry> TripDisplayEntries { get => Get(() => TripDisplayEntries, new ObservableCollection<TripDisplayEntry>()); set => Set(() => TripDisplayEntries, value); }

        /// <summary>
        /// Falls back to ItemCode when Barcode is null or empty. A barcode made only of spaces is
        /// not empty, so it trims to "".
        /// </summary>
        public static string GetCode(TripItemsDisplayEntry entry) => (entry.Barcode.IsNotNullOrEmpty() ? entry.Barcode : entry.ItemCode).Trim();

        [DependsUpon(nameof(TripDisplayEntries))]
        public void WhenTripDisplayEntriesChanges()
        {
            // This method will group all TripDisplayEntry items by scanned barcode/product code.

            TotalPieces = TotalScanned = 0;
            // The starting button state reads Preferences directly rather than the cached flags.
            EnableFinaliseButton = IsPickup && Globals.Preferences.AllowUnderScans;
            var trips = TripDisplayEntries;
            if (trips.Count > 0)
            {
                var grpd = new Dictionary<string, PieceItemDisplayEntry>();

                // The first entry for a code becomes the group row, and later entries only add
                // their pieces to it. For example, two "A" items of 2 and 3 pieces give one row
                // with Pieces 5, Balance 5 and TotalPieces raised by 5.
                void add(PieceItemDisplayEntry entry)
                {
                    var code = GetCode(entry);

                    // A count of zero or less is treated as one piece.
                    if (entry.Pieces <= 0) entry.Pieces = 1;
                    var pieces = entry.Pieces;

                    TotalPieces += pieces;

                    if (!grpd.TryGetValue(code, out var x))
                        grpd.Add(code, x = entry);
                    else
                        x.Pieces += pieces;
                    x.Balance += pieces;
                }

                foreach (var trip in trips)
                {
                    if (trip.HasItems)
                    {
                        foreach (var item in trip.Items)
                        {
                            // Zeroing the source balance first means any balance the copy takes
                            // over starts at zero, so add sums only pieces.
                            item.Balance = 0;
                            add(new PieceItemDisplayEntry(item));
                        }
                    }
                    else
                        add(new PieceItemDisplayEntry { Barcode = trip.TripId, Pieces = trip.Pieces });
                }

                var itms = new ObservableCollection<PieceItemDisplayEntry>();

                foreach (var item in grpd)
                {
                    var gItm = item.Value;
                    // Each row's barcode becomes the trimmed key, so scans match rows that came
                    // from an item code too.
                    gItm.Barcode = item.Key;
                    itms.Add(gItm);
                }
                Items = itms;
                IsScanning = true;
            }
            else
                Items = new ObservableCollection<PieceItemDisplayEntry>();
        }
    }
}
