/*
 * Runs a kiosk screen that claims a cage of shipments. The first scan is taken as the cage label;
 * later scans are looked up as trips and listed, and Complete wraps the cage and trip ids into one
 * claim. Changing ScanningCage or CloseButtonVisible runs the DependsUpon handlers, which reshape
 * the caption, placeholder and button visibility. Trip lookups run on a background task and apply
 * their results through Dispatcher. Cancel and Complete both return to cage scanning with an empty
 * list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DraviZa.Views.BaseViewModels;
using CommandViewModel;
using DraviZa.Modifications;
using MagicGradients;
using Protocol.Data;
using DraviZa;
using Protocol.Data._Customers.Lanvaria;
using Utils;
using Xamarin.Forms;
using XamlViewModel.Xamarin;
using ViewModelsBase;
using BarcodeInterface;
using AzureRemoteService;
using Newtonsoft.Json;
using Globals;
using Pelrimex;


namespace DraviZa.Views._Customers.Lanvaria.Kiosk
{
	public class ClaimViewModel : TripsBaseViewModel
	{
		public string Caption { get => Get(() => Caption, "Caption"); set => Set(() => Caption, value); }

		/// <summary>
		/// Resource texts loaded once in OnInitialised and swapped into Caption and PlaceholderText
		/// when the scanning mode changes.
		/// </summary>
		private string ScanCage;
		private string ScanShipments;

		private string CageBarcode;
		private string BarcodeText;
		
		protected override void OnInitialised()
		{
			base.OnInitialised();
			ScanCage = Globals.Resources.GetStringResource("LanvariaScanCage");
			ScanShipments = Globals.Resources.GetStringResource("LanvariaScanShipments");
			CageBarcode = Globals.Resources.GetStringResource("LanvariaCageBarcode");
			BarcodeText = Globals.Resources.GetStringResource("Barcode");
			OTrips = new ObservableCollection<TripDisplayEntry>();
			CloseButtonVisible = true;
			// Setting ScanningCage puts the screen into cage mode with its caption, placeholder
			// and Close button.
			ScanningCage = true;
			Scanning = true;
		}

		public string Cage { get => Get(() => Cage, "123456"); set => Set(() => Cage, value); }

		public bool ShowCage { get => Get(() => ShowCage, IsInDesignMode); set => Set(() => ShowCage, value); }
		public string PlaceholderText { get => Get(() => PlaceholderText, ""); set => Set(() => PlaceholderText, value); }
		
		public bool ScanningCage { get => Get(() => ScanningCage, false); set => Set(() => ScanningCage, value); }
		public bool NotScanningCage { get => Get(() => NotScanningCage, false); set => Set(() => NotScanningCage, value); }

		[DependsUpon(nameof(ScanningCage))]
		public void WhenScanningCageChanges()
		{
			var scanningCage = ScanningCage;
			// NotScanningCage is kept as the inverse so views can bind to either state.
			NotScanningCage = !scanningCage;
			if (scanningCage)
			{
				ShowCage = false;
				Caption = ScanCage;
				PlaceholderText = CageBarcode;
				CloseButtonVisible = true;
			}
			else
			{
				ShowCage = true;
				Caption = ScanShipments;
				PlaceholderText = BarcodeText;
				CloseButtonVisible = false;
				// Hiding Close makes the Close handler show Cancel and Complete, so Complete is
				// hidden again after it until a trip has been added.
				CompleteButtonVisible = false;
			}
			
		}

		public bool Scanning { get => Get(() => Scanning, false); set => Set(() => Scanning, value); }
		public string Barcode { get => Get(() => Barcode, ""); set => Set(() => Barcode, value); }

		[DependsUpon10(nameof(Barcode))]

		public void WhenBarcodeChanges()
		{
			// The field is cleared straight away so the next scan starts empty. The change to ""
			// runs this handler again, and the blank check then ends it.
			var BCode = Barcode.Trim();
			Barcode = "";
			if (BCode.IsNotNullOrWhiteSpace())
			{
				// The first non-blank scan is taken as the cage label. Clearing ScanningCage runs
				// WhenScanningCageChanges, which switches to shipment scanning.
				if (ScanningCage)
				{
					Cage = BCode;
					ScanningCage = false;
					return;
				}

				// A trip already in the list is rejected here without a server request.
				if (OTrips.Any((T) => T.TripId == BCode))
				{
					Dispatcher(() =>
					{
						Sounds.PlayBadScanSound();
						OnAlreadyScanned?.Invoke(BCode);

					});
					Scanning = true;
					return;
				}
				Task.Run(async () =>
				{
					// The lookup asks for the trip without signatures.
					var Trip = await Azure.Client.RequestGetTrip(new GetTrip() { TripId = BCode, Signatures = false });
					Dispatcher(() =>
					{
						// A second scan of the same shipment may have been answered first. A null
						// reply and a reply without Ok are both reported as not found.
						if (OTrips.Any((T) => T.TripId == BCode))
						{
							Sounds.PlayBadScanSound();
							OnAlreadyScanned?.Invoke(BCode);
						}
						else if (Trip != null && Trip.Ok)
						{
							// The list is changed in place, so the change to OTrips is raised
							// explicitly as well.
							OTrips.Add(new TripDisplayEntry(Trip, ServiceLevelColours));
							RaisePropertyChangedDelayed(nameof(OTrips));
							CloseButtonVisible = false;
							// Hiding Close already shows Complete through its handler, but after
							// the first trip Close is already hidden and no change fires, so
							// Complete is set directly.
							CompleteButtonVisible = true;
						}
						else
						{
							Sounds.PlayBadScanSound();
							OnTripNotFound?.Invoke(BCode);
						}
					});
				});
			}
		}

		public ObservableCollection<TripDisplayEntry> OTrips { get => Get(() => OTrips, new ObservableCollection<TripDisplayEntry>()); set => Set(() => OTrips, value); }

		public TripDisplayEntry SelectedItem { get => Get(() => SelectedItem, (TripDisplayEntry)null); set => Set(() => SelectedItem, value); }

		public System.Action<string> OnTripNotFound;
		public System.Action<string> OnAlreadyScanned;

		public bool CloseButtonVisible { get => Get(() => CloseButtonVisible, IsInDesignMode); set => Set(() => CloseButtonVisible, value); }

		[DependsUpon(nameof(CloseButtonVisible))]
		public void WhenCloseButtonVisibleChanges()
		{
			// Example: Close shown (true) gives false here, so Cancel and Complete are hidden;
			// Close hidden shows both.
			var V = !CloseButtonVisible;
			CancelButtonVisible = V;
			CompleteButtonVisible = V;
		}

		public ICommand Close => Commands["Close"];

		public void Execute_Close()
		{
			OnClose?.Invoke();
		}

		public bool CancelButtonVisible { get => Get(() => CancelButtonVisible, IsInDesignMode); set => Set(() => CancelButtonVisible, value); }

		public ICommand Cancel => Commands["Cancel"];

		public void Execute_Cancel()
		{
			CloseButtonVisible = true;
			// A new collection replaces the list rather than clearing the old one.
			OTrips = new ObservableCollection<TripDisplayEntry>();
			ScanningCage = true;
		}

		public bool CompleteButtonVisible { get => Get(() => CompleteButtonVisible, IsInDesignMode); set => Set(() => CompleteButtonVisible, value); }

		public ICommand Complete => Commands["Complete"];

		public void Execute_Complete()
		{
			// The claim holds the trip ids in the order they were scanned.
			var Trips = OTrips;
			var Claim = new ClaimTrips()
			{
				ProgramName=$"Kiosk Claim - {CurrentVersion.APP_VERSION}",
				UserName=Users.UserName,
				Cage=Cage,
				TripIds=Trips.Select((T)=>T.TripId).ToList()
			};
			UpdateFromObject(new LanvariaClaimTrips() { Trips = Claim });
			// Resets to cage scanning with an empty list so the next cage can be claimed.
			Execute_Cancel();
		}
	}

}
