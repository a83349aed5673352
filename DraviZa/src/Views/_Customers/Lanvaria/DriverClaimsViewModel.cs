/*
 * Drives a two-stage claim scan: the first barcode is taken as the cage, and later barcodes are
 * checked, looked up as trips off the UI thread and added to Satchels. Next opens a
 * name-and-signature step, and Complete packs the cage, name, signature, GPS point, time and
 * satchel ids into a ClaimSatchels record handed to UpdateFromObject. ScanningCage selects the
 * mode, and its change handler resets the screen for each new claim. The host view supplies the
 * callbacks for rejected scans, cancel confirmation and clearing the signature pad.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommandViewModel;
using DraviZa.Controls.Default;
using DraviZa.Modifications;
using DraviZa.Views.BaseViewModels;

using Globals;

using static AzureRemoteService.Azure;


using static Protocol.Data.STATUS;
using static Protocol.Data.STATUS1;

using static Utils.Strings;

using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Lanvaria
{
	public class DriverClaimsViewModel : TripsBaseViewModel
	{
		/// <summary>
		/// Each callback is optional and skipped when null; for OnCancel, null means Cancel
		/// proceeds without asking.
		/// </summary>
		public Action<String> OnAlreadyScanned = null;
		public Func<Task<Boolean>> OnCancel = null;
		public Action OnNotASatchel = null;

		public Action ClearSignature = null;

		/// <summary>
		/// Holds the layout direction from before Execute_Sign forced landscape, so OnSignatureOk
		/// can put it back.
		/// </summary>
		private Orientation.ORIENTATION SaveOrientation;

		public ObservableCollection<TripDisplayEntry> Satchels
		{
			get => Get(() => Satchels, new ObservableCollection<TripDisplayEntry>());
			set => Set(() => Satchels, value);
		}

		/// <summary>
		/// These stay empty until OnInitialised loads them from resources.
		/// </summary>
		private String ScanCage = "";
		private String ScanSatchels = "";
		private String CageBarcode = "";
		private String SatchelBarcode = "";

		protected override void OnInitialised()
		{
			base.OnInitialised();

			// The strings must be loaded before ScanningCage is set, because its change handler
			// copies ScanCage and CageBarcode into Caption and PlaceholderText.
			ScanCage = Globals.Resources.GetStringResource("LanvariaScanCage");
			ScanSatchels = Globals.Resources.GetStringResource("LanvariaScanSatchels");
			CageBarcode = Globals.Resources.GetStringResource("LanvariaCageBarcode");
			SatchelBarcode = Globals.Resources.GetStringResource("LanvariaSatchelBarcode");

			Satchels = new ObservableCollection<TripDisplayEntry>();
			ScanningCage = true;
			Scanning = true;
			IsEnabled = true;
		}

		public String Pop
		{
			get => Get(() => Pop, "");
			set => Set(() => Pop, value);
		}

		[DependsUpon(nameof(Signature))]
		[DependsUpon250(nameof(Pop))]
		public void WhenPopChanges()
		{
			// Complete is only enabled once a non-blank name and a signature are both present; it
			// is re-evaluated when either changes.
			CompleteEnable = Pop.IsNotNullOrWhiteSpace() && Signature != null;
		}

		public Boolean PopAndSign
		{
			get => Get(() => PopAndSign, false);
			set => Set(() => PopAndSign, value);
		}

		public Boolean NotPopAndSign
		{
			get => Get(() => NotPopAndSign, true);
			set => Set(() => NotPopAndSign, value);
		}

		[DependsUpon(nameof(PopAndSign))]
		public void WhenPopAndSignChanges()
		{
			NotPopAndSign = !PopAndSign;
		}

		public Boolean CompleteEnable
		{
			get => Get(() => CompleteEnable, false);
			set => Set(() => CompleteEnable, value);
		}

		public ICommand Complete => Commands[nameof(Complete)];

		public Boolean CanExecute_Complete() => CompleteEnable;

		public void Execute_Complete()
		{
			// One timestamp is used for both ClaimTime and the signature date so the two match.
			var Now = DateTimeOffset.Now;

			var GpsPoint = Gps.CurrentGpsPoint;
			// An empty SignatureResult stands in if Signature is null, so the field reads below do
			// not fail.
			var Sig = Signature ?? new SignatureResult();

			var CS = new Protocol.Data._Customers.Lanvaria.ClaimSatchels
			{
				ProgramName = nameof(DriverClaimsViewModel) + " - " + CurrentVersion.APP_VERSION,
				UserName = Users.UserName,
				ClaimTime = Now,
				Latitude = GpsPoint.Latitude,
				Longitude = GpsPoint.Longitude,
				Cage = Cage,
				POP = Pop,
				Signature = new Protocol.Data.Signature
				{
					Date = Now,
					Height = Sig.Height,
					Width = Sig.Width,
					Points = Sig.Points,
					Status = Processed,
					Status1 = NoPublish
				},
				SatchelIds = Satchels.Select(S => S.TripId).ToList()
			};

			UpdateFromObject(new LanvariaClaimSatchel
			{
				Satchels = CS
			});

			// After the claim is queued the screen goes back to cage scanning, which also clears
			// the satchel list, the name and the signature, and hides the sign step.
			ScanningCage = true;
		}

		public ICommand Back => Commands[nameof(Back)];
		/// <summary>
		/// Back returns to the satchel list with the scanned satchels, name and signature kept.
		/// </summary>
		public void Execute_Back()
		{
			PopAndSign = false;

			Scanning = true;
		}

		public SignatureResult Signature
		{
			get => Get(() => Signature, (SignatureResult)null);
			set => Set(() => Signature, value);
		}

		public Boolean SignatureNotVisible
		{
			get => Get(() => SignatureNotVisible, true);
			set => Set(() => SignatureNotVisible, value);
		}

		public Boolean SignatureVisible
		{
			get => Get(() => SignatureVisible, false);
			set => Set(() => SignatureVisible, value);
		}

		[DependsUpon(nameof(SignatureVisible))]
		public void WhenSignatureVisibleChanges()
		{
			SignatureNotVisible = !SignatureVisible;
		}

		public ICommand Sign => Commands[nameof(Sign)];

		public void Execute_Sign()
		{
			// The current direction is saved before landscape is forced, so the sign step can be
			// left in the earlier orientation.
			SaveOrientation = Orientation.LayoutDirection;

			Orientation.LayoutDirection = Orientation.ORIENTATION.LANDSCAPE;

			ClearSignature?.Invoke();

			SignatureVisible = true;
		}

		/// <summary>
		/// Also used for cancel with null, which hides the pad, restores orientation and removes
		/// any earlier signature, disabling Complete.
		/// </summary>
		public void OnSignatureOk(SignatureResult signature)
		{
			SignatureVisible = false;

			Orientation.LayoutDirection = SaveOrientation;

			Signature = signature;
		}

		public void OnSignatureCancel()
		{
			OnSignatureOk(null);
		}

		public Boolean ShowCage
		{
			// Defaults to IsInDesignMode so designers show the cage field.
			get => Get(() => ShowCage, IsInDesignMode);
			set => Set(() => ShowCage, value);
		}

		public String Cage
		{
			get => Get(() => Cage, "");
			set => Set(() => Cage, value);
		}

		public Boolean ScanningCage
		{
			get => Get(() => ScanningCage, false);
			set => Set(() => ScanningCage, value);
		}

		[DependsUpon(nameof(ScanningCage))]
		public void WhenScanningCageChanges()
		{
			// In satchel mode NextButtonVisible is left false here; it only becomes true once a
			// lookup adds a satchel.
			if (ScanningCage)
			{
				Caption = ScanCage;
				CancelButtonVisible = false;
				NextButtonVisible = false;
				PopAndSign = false;
				PlaceholderText = CageBarcode;
				ShowCage = false;
				// Returning to cage mode always discards the scanned satchels, the name and the
				// signature, so Cancel and Complete both start a fresh claim.
				Satchels = new ObservableCollection<TripDisplayEntry>();
				Pop = "";
				Signature = null;
			}
			else
			{
				Caption = ScanSatchels;
				CancelButtonVisible = true;
				PlaceholderText = SatchelBarcode;
				ShowCage = true;
			}
		}

		public Boolean IsEnabled
		{
			get => Get(() => IsEnabled, false);
			set => Set(() => IsEnabled, value);
		}

		public String Caption
		{
			get => Get(() => Caption, "Caption");
			set => Set(() => Caption, value);
		}

		public String PlaceholderText
		{
			get => Get(() => PlaceholderText, "");
			set => Set(() => PlaceholderText, value);
		}

		public String Barcode
		{
			get => Get(() => Barcode, "");
			set => Set(() => Barcode, value);
		}

		[DependsUpon(nameof(Barcode))]
		public void WhenBarcodeChanges()
		{
			// The field is cleared so that the same code scanned again is a change. Blank or
			// whitespace-only barcodes are ignored, so clearing the entry field triggers nothing.
			String BCode = Barcode.Trim();
			Barcode = "";

			if (BCode.IsNotNullOrWhiteSpace())
			{
				if (ScanningCage)
				{
					// Any non-blank code is accepted as the cage, with no prefix check.
					Cage = BCode;
					ScanningCage = false;
				}
				else
				{
					// Only codes beginning with "AUDR" are treated as satchels; anything else goes
					// to OnNotASatchel with no lookup.
					if (!BCode.StartsWith("AUDR"))
					{
						OnNotASatchel?.Invoke();
						return;
					}

					if (Satchels.Any(s => Equals(s.TripId, BCode)))
					{
						OnAlreadyScanned?.Invoke(BCode);
						return;
					}

					// The trip lookup runs off the UI thread, and the collection is only changed
					// inside the dispatcher callback. Two fast scans of the same code can both
					// pass the duplicate check before either lookup returns, so it is made again
					// there.
					Task.Run(async () =>
					{
						var Satchel = await Client.RequestGetTrip(new Protocol.Data.GetTrip
						{
							Signatures = false,
							TripId = BCode
						});

						// The colours are read before switching to the dispatcher and passed into
						// each new TripDisplayEntry.
						var Sc = ServiceLevelColours;

						// The result is applied on the UI thread, since Satchels is bound to the
						// view.
						ViewModelBase.Dispatcher(() =>
						{
							if (Satchels.Any(s => Equals(s.TripId, BCode)))
								OnAlreadyScanned?.Invoke(BCode);
							else if (Satchel != null && Satchel.Ok)
							{
								Satchels.Add(new TripDisplayEntry(Satchel, Sc));

								// Raised explicitly as well as the Add, so bindings that watch the
								// Satchels property itself also refresh.
								RaisePropertyChangedDelayed(nameof(Satchels));

								NextButtonVisible = true;
							}
							else
								OnNotASatchel?.Invoke();
						});
					});
				}
			}
		}

		public Boolean Scanning
		{
			get => Get(() => Scanning, false);
			set => Set(() => Scanning, value);
		}

		public Boolean CancelButtonVisible
		{
			get => Get(() => CancelButtonVisible, IsInDesignMode);
			set => Set(() => CancelButtonVisible, value);
		}

		public ICommand Cancel => Commands[nameof(Cancel)];

		/// <summary>
		/// async void because it runs as a command handler; if OnCancel returns false, the current
		/// scans are kept.
		/// </summary>
		public async void Execute_Cancel()
		{
			bool Ok = true;

			if (OnCancel != null)
				Ok = await OnCancel();

			if (Ok)
				ScanningCage = true;
		}

		public Boolean NextButtonVisible
		{
			get => Get(() => NextButtonVisible, IsInDesignMode);

			set => Set(() => NextButtonVisible, value);
		}

		public ICommand Next => Commands[nameof(Next)];

		public void Execute_Next()
		{
			// Switches to the name-and-sign step with the signature pad hidden until Sign is
			// pressed.
			PopAndSign = true;

			SignatureVisible = false;
		}
	}
}
