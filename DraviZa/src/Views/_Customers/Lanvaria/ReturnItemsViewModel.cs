/*
 * Runs a barcode scanning screen for returning trip items. Items is rebuilt from LocationItems
 * whenever that property changes, and each item is wrapped in an entry whose visibility depends on
 * its code, balance, scanned count and DontHide. StartScanning sets a scan limit from UPTOTAL
 * entries. After that, each value written to ItemCode is matched against the items in a fixed
 * order: an accepted scan lowers the item's balance and raises the counters, and a rejected one
 * raises NotAuthorized. EnableNext is recomputed after every scan and every reload, and Next
 * passes the total and the items to OnNextButton.
 */
using DraviZa.Views.BaseViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Utils;
using ViewModelsBase;
using Xamarin.Forms;
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Lanvaria
{
	/// <summary>
	/// Classifies a trip item by comparing ItemCode with the constants below, ignoring case.
	/// </summary>
	public class LanvariaTripItemsDisplayEntry : TripItemsDisplayEntry, INotifyPropertyChanged
    {
        public const string UP = "UP";
        public const string UPLIFT = "UPLIFT";
        public const string UPPACK = "UPPACK";
        public const string UPPC = "UPPC";
        public const string UPTOTAL = "UPTOTAL";
        public const string RETURN = "RETURN";

        public bool IsUplift { get { return String.Compare(ItemCode, UPLIFT, StringComparison.OrdinalIgnoreCase) == 0; } }
        public bool IsUpPack { get { return String.Compare(ItemCode, UPPACK, StringComparison.OrdinalIgnoreCase) == 0; } }
        public bool IsUpPc { get { return String.Compare(ItemCode, UPPC, StringComparison.OrdinalIgnoreCase) == 0; } }
        public bool IsUpTotal { get { return String.Compare(ItemCode, UPTOTAL, StringComparison.OrdinalIgnoreCase) == 0; } }

        public bool IsReturn { get { return String.Compare(ItemCode, RETURN, StringComparison.OrdinalIgnoreCase) == 0; } }
	    /// <summary>
	    /// Prefix test, so UPLIFT, UPPACK and UPPC all count as "up" entries, while UPTOTAL is
	    /// excluded explicitly.
	    /// </summary>
	    public bool IsUp { get { return ItemCode.StartsWith(UP, StringComparison.OrdinalIgnoreCase) && !IsUpTotal ; } }


        public LanvariaTripItemsDisplayEntry(TripItemsDisplayEntry e) : base(e) { }

        /// <summary>
        /// Balance is the quantity still to scan, so zero or below means the entry is complete.
        /// </summary>
        public bool MoreToDo { get { return Balance > 0; } }
	    public bool HasScanned { get { return Scanned > 0; } }

        bool _DontHide;
        public bool DontHide
	    {
            get { return _DontHide; }
	        // Only IsVisible is raised here, because IsVisible is the property computed from this
	        // flag.
	        set { _DontHide = value;
                OnPropertyChanged("IsVisible");
            }
	    }

        public bool InError { get { return MoreToDo; } }

	    override public decimal Balance
	    {
            get { return base.Balance; }
            // A balance change can flip MoreToDo, which feeds IsVisible, so the visibility notice
            // is raised on every set.
            set { base.Balance = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this reads as (((MoreToDo &amp;&amp; IsReturn) ||
        /// DontHide) &amp;&amp; !IsUpTotal) || (HasScanned &amp;&amp; IsUp). For example, an UPPC
        /// entry with Balance 0 and Scanned 2 stays visible, and a RETURN entry with Balance 0 and
        /// DontHide false is hidden. The setter ignores writes.
        /// </summary>
        override public bool IsVisible { get { return ((MoreToDo && IsReturn) || DontHide) && !IsUpTotal || (HasScanned && IsUp) ; } set { } }
    }


	public class ReturnItemsViewModel : ViewModelBase
	{
        bool AllowUnderScan;
        /// <summary>
        /// Set by StartScanning and caps TotalScanned for UPPC and UPLIFT scans. Its default is
        /// decimal.MaxValue when no UPTOTAL entry exists.
        /// </summary>
        decimal  ScanLimit;

        public Action NotAuthorized;
        public Action OnBackButton;
        public delegate void NextButtonEvent(int totalScanned, ObservableCollection<LanvariaTripItemsDisplayEntry> items);
	    public NextButtonEvent OnNextButton;
        public Action OnFutile;

        public ObservableCollection<LanvariaTripItemsDisplayEntry> Items
		{
			get { return Get(() => Items, new ObservableCollection<LanvariaTripItemsDisplayEntry>()); }
			set { Set(() => Items, value); }
		}

        public bool IsScanning
        {
            get { return Get(() => IsScanning, false); }
            set { Set(() => IsScanning, value); }
        }
        public bool BarcodeScannerEnabled
        {
            get { return Get(() => BarcodeScannerEnabled, false); }
            set { Set(() => BarcodeScannerEnabled, value); }
        }

        /// <summary>
        /// Counts only UPPC and UPLIFT scans, and is the value checked against ScanLimit.
        /// </summary>
        public int TotalScanned
        {
            get { return Get(() => TotalScanned, 0); }
            set { Set(() => TotalScanned, value); }
        }
        /// <summary>
        /// Counts every accepted scan, including RETURN and UPPACK.
        /// </summary>
        public int TotalOfAllScanned
        {
            get { return Get(() => TotalOfAllScanned, 0); }
            set { Set(() => TotalOfAllScanned, value); }
        }

        public bool EnableNext
        {
            get { return Get(() => EnableNext, false); }
            set { Set(() => EnableNext, value); }
        }

        protected override void OnInitialised()
        {
            base.OnInitialised();
            AllowUnderScan = Globals.Preferences.AllowUnderScans;
        }

        /// <summary>
        /// Copies the running total to the main page on the dispatcher, and does nothing while no
        /// main page instance exists.
        /// </summary>
        [DependsUpon(nameof(TotalOfAllScanned))]
        public void WhenTotalScannedChanges()
        {
            Dispatcher(() =>
            {
                if (MainPageViewModel.Instance != null)
                    MainPageViewModel.Instance.ScannedCount = TotalOfAllScanned;
            });
        }

        /// <summary>
        /// A resetScan of true zeros both counters, and false keeps the earlier totals. For
        /// example, UPTOTAL entries with Pieces 10 and 6 give a ScanLimit of 6.
        /// </summary>
        public void StartScanning(bool resetScan)
        {
            if (resetScan)
            {
                TotalScanned = 0;
                TotalOfAllScanned = 0;
            }
            decimal limit = decimal.MaxValue;
            foreach (var i in Items)
            {
                // Clears every DontHide, so only the computed visibility rules apply when scanning
                // starts.
                i.DontHide = false;
                if (i.IsUpTotal)
                    limit = Math.Min(limit, i.Pieces);
            }
            ScanLimit = limit;
            DoEnableNext();
            IsScanning = true;
        }
        /// <summary>
        /// Always false for an empty list. With under-scans allowed, one scanned item is enough.
        /// Otherwise no RETURN entry may still have a positive balance, and "up" entries are not
        /// required.
        /// </summary>
        void DoEnableNext()
        {
            var items = Items;
            var enable = items.Count > 0;
            if (enable)
            {
                if (AllowUnderScan)
                    enable = items.Where(I => I.Scanned > 0).Any();
                else
                    enable = !items.Where(I => I.IsReturn && I.MoreToDo).Any();
            }
            EnableNext = enable;
        }


		// Selected Item
        public LanvariaTripItemsDisplayEntry SelectedItem
		{
			get { return Get(() => SelectedItem, (LanvariaTripItemsDisplayEntry) null); }
			set { Set(() => SelectedItem, value); }
		}

		/// <summary>
		/// Clears the selection after the delay set on the attribute.
		/// </summary>
		[DependsUpon(nameof(SelectedItem), Delay = 1000)]
		public void WhenSelectedItemChanges()
		{
			SelectedItem = null;
		}

        public ICommand BackButton => Commands[nameof(BackButton)];
		public void Execute_BackButton()
		{
		    OnBackButton?.Invoke();
		}

		public string ItemCode
		{
			get { return Get(() => ItemCode, ""); }
			set { Set(() => ItemCode, value); }
		}

		/// <summary>
		/// Treats ItemCode as scan input. The value is trimmed and ItemCode is reset to "", so a
		/// repeat of the same barcode is still a change. Blank input leaves gotScan true, so it
		/// only recomputes EnableNext.
		/// </summary>
		[DependsUpon(nameof(ItemCode))]
		public void WhenItemCodeChanges()
		{
			var ScanCode = ItemCode.Trim();
			ItemCode = "";
			var gotScan = true;
		    try
		    {
                if (Strings.IsNotNullOrEmpty(ScanCode))
                {
                    // The passes run in order: RETURN, then UPPACK, and neither is bound by
                    // ScanLimit. Next comes the limit check, then UPPC, then UPLIFT. Within a pass
                    // the first matching item with balance left takes exactly one unit.
                    foreach (var item in Items)
                    {
                        if (item.Barcode == ScanCode && item.IsReturn && item.MoreToDo)
                        {
                            item.Scanned++;
                            item.Balance--;
                            TotalOfAllScanned++;
                            return;
                        }
                    }
                    foreach (var item in Items)
                    {
                        if (item.Barcode == ScanCode && item.IsUpPack && item.MoreToDo)
                        {
                            item.Scanned++;
                            item.Balance--;
                            TotalOfAllScanned++;
                            return;
                        }
                    }

                    // Once TotalScanned reaches ScanLimit, any barcode that did not match a RETURN
                    // or UPPACK entry is rejected. With a limit of 6 and TotalScanned at 6, a UPPC
                    // barcode is refused.
                    if (TotalScanned >= ScanLimit)
                    {
                        gotScan = false;
                        return;
                    }

                    foreach (var item in Items)
                    {
                        if (item.Barcode == ScanCode && item.IsUpPc && item.MoreToDo)
                        {
                            item.Scanned++;
                            item.Balance--;
                            TotalScanned++;
                            TotalOfAllScanned++;
                            return;
                        }
                    }

                    foreach (var item in Items)
                    {
                        if (item.Barcode == ScanCode && item.IsUplift && item.MoreToDo)
                        {
                            // Only barcodes of 8 or 13 characters give a prefix (the first 3 or
                            // the first 7 characters). Other lengths give "", which matches no
                            // case, so the loop moves to the next item.
                            var Prefix = ScanCode.Length == 8 ? ScanCode.Substring(0, 3) : ScanCode.Length == 13 ? ScanCode.Substring(0, 7) : "";
                            switch (Prefix)
                            {
                                case "9310704":
                                case "8710632":
                                case "932":
                                case "933":
                                case "934":
                                    item.Scanned++;
                                    item.Balance--;
                                    TotalScanned++;
                                    TotalOfAllScanned++;
                                    return;
                            }
                        }
                    }
                    // Reached only when no pass accepted the barcode.
                    gotScan = false;
                }
		    }
		    finally
		    {
		        // The finally block runs on every return path, so rejections always notify and
		        // EnableNext is refreshed after each scan.
		        if (!gotScan)
		            NotAuthorized?.Invoke();
                DoEnableNext();
		    }
        }

        public ICommand Next => Commands[nameof(Next)];

        public bool CanExecute_Next()
        {
            return EnableNext;
        }

        public void Execute_Next()
		{
			// Passes TotalOfAllScanned, not TotalScanned, together with the live Items collection.
			OnNextButton.Invoke(TotalOfAllScanned, Items);
		}
        public ICommand Futile => Commands[nameof(Futile)];

        public void Execute_Futile()
        {
            OnFutile.Invoke();
        }




        public ObservableCollection<TripDisplayEntry> LocationItems
        {
            get { return Get(() => LocationItems, new ObservableCollection<TripDisplayEntry>()); }
            set { Set(() => LocationItems, value); }
        }

        [DependsUpon(nameof(LocationItems))]
        public void WhenLocationItemsChange()
        {
            // A null or empty list gives an empty Items.
            if (LocationItems != null && LocationItems.Count > 0)
            {
                // Only stops whose status is below PICKED_UP contribute items. The items are
                // flattened across stops and sorted by barcode, and each is wrapped in a new
                // display entry.
                Items = new ObservableCollection<LanvariaTripItemsDisplayEntry>( from b in (from Entry in LocationItems.Where(Entry=>Entry.Status < Protocol.Data.STATUS.PICKED_UP)
                from Item in Entry.Items
                    select new {Entry, Item}) orderby b.Item.Barcode
                    select new LanvariaTripItemsDisplayEntry(b.Item));
            }
            else
            {
                Items = new ObservableCollection<LanvariaTripItemsDisplayEntry>();
            }

            // Items has just been replaced, so the Next state is recomputed for the new list.
            DoEnableNext();
        }
    }
}
