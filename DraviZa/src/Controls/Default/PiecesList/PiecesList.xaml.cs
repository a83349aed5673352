/*
 * Hosts a pieces-scanning list whose state lives in a view model taken from the XAML root's
 * binding context. Bindable properties set by the page are pushed into that model through their
 * property-changed callbacks. Tapping a row that already has scans can reset its count after a
 * confirmation dialog. The cancel and finalise buttons turn scanning off before consulting the
 * page's commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DraviZa.Views.BaseViewModels;
using Xamarin.Forms.Xaml;
using System.Windows.Input;
using DraviZa.Dialogs;
using Globals;
using Xamarin.Forms;
using static Globals.Sounds;

namespace DraviZa.Controls.Default.PiecesList
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PiecesList : ContentView
	{
		/// <summary>
		/// Two-way so that the value written in the finalise handler flows back to the binding
		/// source.
		/// </summary>
		public static readonly BindableProperty TotalScannedProperty = BindableProperty.Create("TotalScanned", typeof(decimal), typeof(PiecesList), 0.0M, BindingMode.TwoWay);
		public static readonly BindableProperty TripDisplayEntriesProperty = BindableProperty.Create("TripDisplayEntries", typeof(IEnumerable<TripDisplayEntry>), typeof(PiecesList), new ObservableCollection<TripDisplayEntry>(), BindingMode.OneWay, null, TripDisplayEntriesChanged);
		public static readonly BindableProperty IsPickupProperty = BindableProperty.Create("IsPickup", typeof(bool), typeof(PiecesList), true, BindingMode.OneWay, propertyChanged: IsPickupPropertyChanged);
		public static readonly BindableProperty OnCancelProperty = BindableProperty.Create("OnCancel", typeof(ICommand), typeof(PiecesList), null, BindingMode.OneWay);
		public static readonly BindableProperty OnFinaliseProperty = BindableProperty.Create("OnFinalise", typeof(ICommand), typeof(PiecesList), null, BindingMode.OneWay);
		private readonly PiecesListViewModel Model;
		public Action<string> OnBarcodeNotFound;

		public PiecesList() {
			InitializeComponent();
			// Must follow InitializeComponent, because Root and its binding context are created by
			// the XAML.
			Model = (PiecesListViewModel) Root.BindingContext;
			// The handler is read on each unknown barcode, so it can be assigned after
			// construction; without one, the bad-scan sound plays instead.
			Model.OnBarcodeNotFound = (barcode) => {
				if (OnBarcodeNotFound != null) {
					OnBarcodeNotFound(barcode);
				} else {
					PlayBadScanSound();
				}
			};
		}

		async void Cell_OnTapped(object sender, EventArgs e) {
			PieceItemDisplayEntry pieceItem = ListView.SelectedItem as PieceItemDisplayEntry;
			// Rows with no scans are ignored, and the cast yields null if the selection is another
			// entry type.
			if (pieceItem != null && pieceItem.Scanned > 0M)
			{
				bool isOk = await ResetCountDialog.Execute();
				if (isOk)
				{
					Model.ResetSelectedItem();
				}
			}
		}

		public decimal TotalScanned {
			get {
				return (decimal)GetValue(TotalScannedProperty);
			}
			set {
				SetValue(TotalScannedProperty, value);
			}
		}
		public IEnumerable<TripDisplayEntry> TripDisplayEntries {
			get {
				return (IEnumerable<TripDisplayEntry>)GetValue(TripDisplayEntriesProperty);
			}
			set {
				SetValue(TripDisplayEntriesProperty, value);
			}
		}
		static void TripDisplayEntriesChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is PiecesList piecesList) {
				IEnumerable<TripDisplayEntry> tripDisplayEntries = newValue as IEnumerable<TripDisplayEntry>;
				if (tripDisplayEntries != null) {
					// An existing ObservableCollection is passed through so the caller's later
					// changes still show; any other sequence is copied into a new one. A null
					// value leaves the model's previous entries in place.
					piecesList.Model.TripDisplayEntries = tripDisplayEntries is ObservableCollection<TripDisplayEntry> collection ? collection : new ObservableCollection<TripDisplayEntry>(tripDisplayEntries);
				}
			}
		}

		public bool IsPickup {
			get {
				return (bool) GetValue(IsPickupProperty);
			}
			set {
				SetValue(IsPickupProperty, value);
            }
        }
		static void IsPickupPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			// Values that are not a bool are ignored, so the model keeps its last flag.
			if (bindable is PiecesList piecesList && newValue is bool value)
			{
				piecesList.Model.IsPickup = value;
			}
		}

		public ICommand OnCancel {
			get { return (ICommand)GetValue(OnCancelProperty); }
			set { SetValue(OnCancelProperty, value); }
		}
		async void CancelButton_OnClicked(object sender, EventArgs e) {
			// Scanning stops before the dialog so barcodes are not counted while it is open, and
			// starts again when the trip is not cancelled; the selection is cleared either way.
			Model.IsScanning = false;
			// When the command refuses, the dialog is skipped and scanning resumes as for a
			// declined cancel.
			bool canCancel = OnCancel.CanExecute(this);
			if (canCancel) {
				canCancel = await CancelDialog.Execute();
			}
			if (canCancel) {
				OnCancel.Execute(this);
			} else {
				Model.IsScanning = true;
			}
			Model.SelectedItem = null;
		}

        public ICommand OnFinalise
        {
            get { return (ICommand)GetValue(OnFinaliseProperty); }
            set { SetValue(OnFinaliseProperty, value); }
        }
        void FinaliseButton_OnClicked(object sender, EventArgs e)
        {
			Model.IsScanning = false;
            // Copied before the command runs so the bound TotalScanned already holds the model's
            // count when the command executes.
            TotalScanned = Model.TotalScanned;
            if (OnFinalise.CanExecute(this))
            {
                OnFinalise.Execute(this);
            }

        }
    }
}
