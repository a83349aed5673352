/*
 * Kiosk verify flow in two modes that switch through ScanningSatchel. In satchel mode an AUDR
 * barcode fetches the trip and loads its items. In item mode each scan lowers the matching item's
 * balance, and an unknown or over-scanned barcode raises an alert. Complete sends the verification
 * and then resets to satchel mode. The view wires the On* callbacks to dialogs and the scanner.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DraviZa.Modifications;
using DraviZa.Views.BaseViewModels;
using Protocol.Data;
using Protocol.Data._Customers.Lanvaria;
using Utils;
using Xamarin.Forms;
using static AzureRemoteService.Azure;

namespace DraviZa.Views._Customers.Lanvaria.Kiosk
{
	/// <summary>
	/// An item of the satchel being verified; scans past its pieces show it in error.
	/// </summary>
	public class VerifyItemDisplayEntry : TripItemsDisplayEntry
	{
		public VerifyItemDisplayEntry(TripItemsDisplayEntry e) : base(e) { }

		/// <summary>
		/// True once there are more scans than pieces. Pieces 2 with three scans leaves Balance at
		/// -1.
		/// </summary>
		public bool OverScanned => Balance < 0;

		public GridLength RowHeight => GridLength.Auto;

		/// <summary>
		/// Each change also raises OverScanned, so the row's error state follows the balance.
		/// </summary>
		public override decimal Balance
		{
			get => base.Balance;
			set
			{
				base.Balance = value;
				OnPropertyChanged(nameof(OverScanned));
			}
		}
	}

	/// <summary>
	/// Kiosk verify: scan a satchel (AUDR), then its items, then Complete sends the verification.
	/// </summary>
	public class VerifyViewModel : TripsBaseViewModel
	{
		public Action OnInvalidAudrNumber;
		public Action OnNoSatchelsFound;
		public Func<string, Task<bool>> OnResetScan;
		public Func<Task> OnVerifyOk;
		public Action<bool> OnScanningChange;
		public Action OnItemAlert;

		protected override void OnInitialised()
		{
			base.OnInitialised();
			CloseButtonVisible = true;
			// Setting this runs WhenScanningSatchelChanges, which sets the placeholder and the
			// buttons for the first scan.
			ScanningSatchel = true;
		}

		public bool ScanningSatchel { get => Get(() => ScanningSatchel, false); set => Set(() => ScanningSatchel, value); }
		public bool ScanningItems { get => Get(() => ScanningItems, false); set => Set(() => ScanningItems, value); }

		[DependsUpon(nameof(ScanningSatchel))]
		public void WhenScanningSatchelChanges()
		{
			var scanningSatchel = ScanningSatchel;
			// The two modes always hold opposite values. Close shows only while scanning a
			// satchel, Cancel and Complete only while scanning items.
			ScanningItems = !scanningSatchel;
			PlaceholderText = Globals.Resources.GetStringResource(scanningSatchel ? "LanvariaSatchelBarcode" : "Barcode");
			CloseButtonVisible = scanningSatchel;
			CancelButtonVisible = CompleteButtonVisible = !scanningSatchel;
		}

		public TripDisplayEntry Trip { get => Get(() => Trip, new TripDisplayEntry()); set => Set(() => Trip, value); }
		public string Satchel { get => Get(() => Satchel, ""); set => Set(() => Satchel, value); }
		public string PlaceholderText { get => Get(() => PlaceholderText, ""); set => Set(() => PlaceholderText, value); }

		public bool Scanning { get => Get(() => Scanning, false); set => Set(() => Scanning, value); }

		[DependsUpon(nameof(Scanning))]
		public void WhenScanningChanges()
		{
			OnScanningChange?.Invoke(Scanning);
		}

		public string Barcode { get => Get(() => Barcode, ""); set => Set(() => Barcode, value); }

		[DependsUpon10(nameof(Barcode))]
		public void WhenBarcodeChanges()
		{
			// Cleared first, so the same code scanned again is a change.
			var BCode = Barcode.Trim();
			Barcode = "";
			if (BCode.IsNotNullOrWhiteSpace())
			{
				if (ScanningSatchel)
				{
					// A code such as "AUDR123" goes on to the lookup. Any other code stops
					// scanning and reports an invalid number.
					if (!BCode.StartsWith("AUDR"))
					{
						Scanning = false;
						OnInvalidAudrNumber?.Invoke();
						return;
					}

					// The lookup runs off the UI thread, and Dispatcher applies the result to the
					// bound properties.
					Task.Run(async () =>
					{
						var Trip = await Client.RequestGetTrip(new GetTrip { TripId = BCode, Signatures = false });
						Dispatcher(() =>
						{
							// An unknown satchel and one without items are both reported as no satchel.
							var Entry = Trip != null && Trip.Ok ? new TripDisplayEntry(Trip, ServiceLevelColours) : null;
							if (Entry == null || !Entry.HasItems)
							{
								Scanning = false;
								OnNoSatchelsFound?.Invoke();
								return;
							}
							this.Trip = Entry;
							Satchel = BCode;
							// Each item is wrapped so it can report its own over-scan.
							Items = new ObservableCollection<VerifyItemDisplayEntry>(Entry.Items.Select(I => new VerifyItemDisplayEntry(I)));
							// Leaving satchel mode switches to item scanning through
							// WhenScanningSatchelChanges.
							ScanningSatchel = false;
						});
					});
				}
				else
				{
					// A line that still has balance is preferred. Once every line with this
					// barcode is used up, the first one takes the extra scan. With two lines of
					// barcode X at one piece each, scans one and two empty both lines, and scan
					// three drives the first line to -1 and raises an alert.
					var Item = Items.FirstOrDefault(I => I.Barcode == BCode && I.Balance > 0) ?? Items.FirstOrDefault(I => I.Barcode == BCode);
					if (Item != null)
					{
						Item.Scanned++;
						Item.Balance--;
					}
					// Alerts both for a barcode that matches no item and for an item that has just
					// gone over its pieces.
					if (Item == null || Item.OverScanned)
						OnItemAlert?.Invoke();
				}
			}
		}

		public ObservableCollection<VerifyItemDisplayEntry> Items { get => Get(() => Items, new ObservableCollection<VerifyItemDisplayEntry>()); set => Set(() => Items, value); }

		public VerifyItemDisplayEntry SelectedItem { get => Get(() => SelectedItem, (VerifyItemDisplayEntry)null); set => Set(() => SelectedItem, value); }

		/// <summary>
		/// Picking a scanned item offers to reset its scan.
		/// </summary>
		[DependsUpon(nameof(SelectedItem))]
		public async void WhenSelectedItemChanges()
		{
			var Item = SelectedItem;
			// Only an item that has been scanned offers a reset, and only when a handler is set
			// and returns true.
			if (Item != null && Item.Scanned != 0 && OnResetScan != null && await OnResetScan(Item.Barcode))
			{
				Item.Scanned = 0;
				// The balance goes back to the full piece count, which clears OverScanned.
				Item.Balance = Item.Pieces;
			}
		}

		/// <summary>
		/// These buttons start visible only in design mode. At run time WhenScanningSatchelChanges
		/// sets them.
		/// </summary>
		public bool CloseButtonVisible { get => Get(() => CloseButtonVisible, IsInDesignMode); set => Set(() => CloseButtonVisible, value); }
		public bool CancelButtonVisible { get => Get(() => CancelButtonVisible, IsInDesignMode); set => Set(() => CancelButtonVisible, value); }
		public bool CompleteButtonVisible { get => Get(() => CompleteButtonVisible, IsInDesignMode); set => Set(() => CompleteButtonVisible, value); }

		public ICommand Close => Commands[nameof(Close)];
		public void Execute_Close() => OnClose?.Invoke();

		public ICommand Cancel => Commands[nameof(Cancel)];
		/// <summary>
		/// Clears the satchel and its items, goes back to satchel mode and turns scanning on again.
		/// </summary>
		public void Execute_Cancel()
		{
			Items = new ObservableCollection<VerifyItemDisplayEntry>();
			Satchel = "";
			Trip = new TripDisplayEntry();
			ScanningSatchel = true;
			Scanning = true;
		}

		public ICommand Complete => Commands[nameof(Complete)];
		public void Execute_Complete()
		{
			// The position and time are taken when Complete is pressed, not when the satchel was
			// scanned.
			var GpsPoint = Globals.Gps.CurrentGpsPoint;
			var Verify = new VerifySatchel
			{
				ProgramName = $"Kiosk Verify - {CurrentVersion.APP_VERSION}",
				UserName = Users.UserName,
				TripId = Satchel,
				DateTime = DateTimeOffset.Now,
				Latitude = GpsPoint.Latitude,
				Longitude = GpsPoint.Longitude
			};
			// Once the request has finished, the dispatcher awaits OnVerifyOk if one is set and
			// then resets for the next satchel.
			Task.Run(async () =>
			{
				await Client.RequestLANVARIA_VerifySatchel(Verify);
				Dispatcher(async () =>
				{
					if (OnVerifyOk != null)
						await OnVerifyOk();
					Execute_Cancel();
				});
			});
		}
	}
}
