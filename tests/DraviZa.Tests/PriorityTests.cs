/*
 * Drives the Priority carrier's pickup and delivery programs end to end against the test server.
 * Each test signs in through Shell, starts a program with Applications.RunProgram, finds its views
 * with Shell.Find and their view models with ModelIn, then sets properties and runs commands on
 * the host thread through Host.Invoke. TestServer.Until polls until the screen or the server's
 * stored trips show the expected state. Alerts are read with Shell.NextAlert and answered with
 * Host.Answer before the next step. Tests that add trips or change carrier preferences do so
 * through the server or the remote service, and the photo test puts its preference back in
 * finally.
 */
using System.Linq;
using AndroidHost;
using DraviZa.Controls;
using DraviZa.Controls.Default;
using DraviZa.Controls.PodAndSign;
using DraviZa.Views._Customers.Priority;
using DraviZa.Views._Customers.Priority.Controls;
using Protocol.Data;
using Xamarin.Forms;
using Xunit;

namespace DraviZa.Tests
{
	public class PriorityTests
	{
		/// <summary>
		/// The view model of the first element inside the view that has one of type T.
		/// </summary>
		private static T ModelIn<T>(Element view) => Host.Invoke(() => (T)view.Descendants().Prepend(view).First(e => e.BindingContext is T).BindingContext);

		/// <summary>
		/// Looks the id up among the server's Priority trips inside Server.Read and gives null when
		/// it is absent, so callers that read Status1 expect the trip to exist by then.
		/// </summary>
		private static Trip OnServer(string tripId) => TestServer.Server.Read(s => s.Trips["Priority"].TryGetValue(tripId, out var Trip) ? Trip : null);

		/// <summary>
		/// The trip that the pickup screen lists as waiting once LIVONIA, ROUTE and NORTH LOOP are
		/// chosen, as the check on DisplayEntries below shows.
		/// </summary>
		private const string WAITING = "CX-S7004-1+D2300+RX1004";
		/// <summary>
		/// A CX barcode that is not among the listed trips; scanning it adds an entry flagged
		/// Unknown and plays the warning sound.
		/// </summary>
		private const string UNKNOWN = "CX-S7999+D2300+RX9999";

		[Fact]
		public void PickupByBarcodeListsTheWaitingTripsAndClaimsTheScannedOnes()
		{
			// The app's sounds are replaced by counters, so the test counts warning and bad-scan
			// sounds instead of playing them.
			int Warnings = 0, BadScans = 0;
			Globals.Sounds.PlayWarningSound = () => Warnings++;
			Globals.Sounds.PlayBadScanSound = () => BadScans++;
			Shell.SignIn("Priority");
			// RunProgram runs on the host thread, and the pickup screen appears later, hence the
			// wait that follows.
			Host.Invoke(() => Applications.RunProgram("PriorityPickupByBarcode"));
			TestServer.Until(() => Shell.Find<PickupByBarcode>() != null, "the pickup screen");
			var Select = ModelIn<SelectPharmacyAndRouteViewModel>(Shell.Find<SelectPharmacyAndRoute>());
			// Both lists fill from the server, so the test waits until they hold the values before
			// choosing them.
			TestServer.Until(() => Host.Invoke(() => Select.Pharmacies.Contains("LIVONIA") && Select.ServiceLevels.Contains("ROUTE")), "the pharmacies and levels");
			Host.Invoke(() =>
			{
				Select.SelectedPharmacy = "LIVONIA";
				Select.SelectedServiceLevel = "ROUTE";
			});
			// Choosing pharmacy and level loads that pharmacy's routes, expected in exactly this
			// order.
			TestServer.Until(() => Host.Invoke(() => Select.Routes.SequenceEqual(new[] { "NORTH LOOP", "PLYMOUTH RUN" })), "the pharmacy's routes");
			// Next stays off while no route is chosen.
			Assert.False(Host.Invoke(() => Select.NextEnable));
			Host.Invoke(() => Select.SelectedRoute = "NORTH LOOP");
			TestServer.Until(() => Host.Invoke(() => Select.NextEnable), "Next enabled");
			Host.Invoke(() => Select.Next.Execute(null));

			var Pickup = ModelIn<PickupByBarcodeViewModel>(Shell.Find<PickupByBarcode>());
			// Scanning must be on and the list must hold exactly the one waiting trip before any
			// code is sent.
			TestServer.Until(() => Host.Invoke(() => Pickup.Scanning && Pickup.DisplayEntries.Select(e => e.TripId).SequenceEqual(new[] { WAITING })), "the waiting trip");
			Screen.Render();
			// Sends WAITING as keys through the host screen rather than by setting Barcode, so the
			// key path is exercised too.
			Screen.Execute("key " + WAITING);
			TestServer.Until(() => Host.Invoke(() => Pickup.DisplayEntries[0].Selected), "the scanned trip selected");
			// Setting Barcode submits a scan directly; the unknown code is expected at index 0,
			// already selected and flagged Unknown, with exactly one warning sound.
			Host.Invoke(() => Pickup.Barcode = UNKNOWN);
			TestServer.Until(() => Host.Invoke(() => Pickup.DisplayEntries[0] is { TripId: UNKNOWN, Unknown: true, Selected: true }) && Warnings == 1, "the unknown trip added with a warning");
			// A code that does not start with CX is expected to play the bad-scan sound once.
			Host.Invoke(() => Pickup.Barcode = "AB-1234");
			TestServer.Until(() => BadScans == 1, "the bad scan of a barcode that is not CX");
			// Each pair is a scan and the alert text it must raise: CX1234 is refused as no
			// package barcode, and WAITING as a repeat of an earlier scan. Answer 0 dismisses each
			// alert before the next scan.
			foreach (var (Code, Message) in new[] { ("CX1234", "Please scan a package barcode."), (WAITING, "Package already scanned") })
			{
				Host.Invoke(() => Pickup.Barcode = Code);
				Assert.Equal(Message, Shell.NextAlert());
				Host.Answer(0);
			}

			// Back asks to cancel the pickup; answer 1 stays, and scanning must resume.
			Host.Invoke(() => Pickup.Back.Execute(null));
			Assert.Equal("Cancel pickup?", Shell.NextAlert());
			Host.Answer(1);
			TestServer.Until(() => Host.Invoke(() => Pickup.Scanning), "scanning again on staying");
			// Claiming sends one pickup for the Priority carrier holding the selected trips.
			Host.Invoke(() => Pickup.ClaimNow.Execute(null));
			TestServer.Until(() => TestServer.Server.Read(s => s.Pickups.Any(p => p.CarrierId == "Priority" && p.Pickup.TripIds.Contains(UNKNOWN))), "the pickup on the server");
			// The most recent pickup holding UNKNOWN is the one just sent.
			var Sent = TestServer.Server.Read(s => s.Pickups.Last(p => p.Pickup.TripIds.Contains(UNKNOWN)).Pickup);
			// Driver, route and level come from the sign-in and the choices above; the account id
			// is expected as Livonia, not the LIVONIA shown in the list.
			Assert.Equal(("driver", "NORTH LOOP", "ROUTE", "Livonia"), (Sent.Driver, Sent.Route, Sent.ServiceLevel, Sent.AccountId));
			// Trip ids follow the display order: UNKNOWN, added at the top, comes before WAITING.
			Assert.Equal(new[] { UNKNOWN, WAITING }, Sent.TripIds);
			// The claim puts the waiting trip in Delivery status under this driver on the server.
			Assert.Equal((STATUS.Delivery, "driver"), (OnServer(WAITING).Status1, OnServer(WAITING).Driver));
			// After the claim the app goes back to the pharmacy and route choice.
			TestServer.Until(() => Host.Invoke(() => Shell.Find<SelectPharmacyAndRoute>().IsVisible), "the pharmacy choice again");
		}

		[Fact]
		public void DeliveriesFindTheStationsTripsScanThemAndSendPodAndSignature()
		{
			Shell.SignIn("Priority");
			Host.Invoke(() => Applications.RunProgram("PriorityDeliveries"));
			TestServer.Until(() => Shell.Find<Deliveries>() != null, "the deliveries screen");
			// The location view is found once and reused; the same view is expected to come back
			// after the delivery.
			var Location = Shell.Find<PriorityLocation>();
			// TripDisplayEntries may be null before the first load, hence the null-conditional and
			// the comparison with true.
			TestServer.Until(() => Host.Invoke(() => Location.TripDisplayEntries?.Any(t => t.TripId == "CX-S8003+D2100-4W+RX2003") == true), "the driver's trips");
			var Stations = ModelIn<SelectStationsViewModel>(Shell.Find<SelectStations>());
			Screen.Render();
			// The location scan is repeated with a 700 ms pause each round until the station list
			// matches, so a scan sent before the screen takes keys is simply sent again.
			TestServer.Until(() =>
			{
				Screen.Execute("key CX-S9000+D2100+LOC");
				System.Threading.Thread.Sleep(700);
				// The all-stations entry comes first, then each station of location 2100.
				return Host.Invoke(() => Stations.Stations.Select(s => s.Station).SequenceEqual(new[] { "D2100  (All Stations)", "D2100-3N", "D2100-4W" }));
			}, "the stations of 2100");
			// Checking a station and then the all-stations entry leaves only all-stations checked;
			// checking a single station afterwards clears all-stations. The two asserts check both
			// directions.
			Host.Invoke(() => Stations.Stations[1].IsChecked = true);
			Host.Invoke(() => Stations.Stations[0].IsChecked = true);
			Assert.Equal(new[] { true, false, false }, Host.Invoke(() => Stations.Stations.Select(s => s.IsChecked).ToArray()));
			Host.Invoke(() => Stations.Stations[2].IsChecked = true);
			Assert.Equal(new[] { false, false, true }, Host.Invoke(() => Stations.Stations.Select(s => s.IsChecked).ToArray()));
			Host.Invoke(() => Stations.OkButtonClick.Execute(null));

			// The scan list's view model is taken before the view is shown; the wait below checks
			// that it becomes visible.
			var Scan = ModelIn<NoPiecesViewModel>(Shell.Find<NoPiecesList>());
			// With only D2100-4W chosen, the list holds just its trip and not the D2100-3N one.
			TestServer.Until(() => Host.Invoke(() => Shell.Find<NoPiecesList>().IsVisible && Scan.IsScanning && Scan.TripDisplayEntries.Select(t => t.TripId).SequenceEqual(new[] { "CX-S8003+D2100-4W+RX2003" })), "the trips to scan");
			// A trip of another location raises the PriorityNotForThisLocation alert and leaves
			// Next disabled.
			Host.Invoke(() => Scan.Barcode = "CX-S8004+D2200-1E+RX2004");
			Assert.Equal(Globals.Resources.GetStringResource("PriorityNotForThisLocation"), Shell.NextAlert());
			Host.Answer(0);
			Assert.False(Host.Invoke(() => Scan.EnableNext));
			// Scanning the listed trip enables Next.
			Host.Invoke(() => Scan.Barcode = "CX-S8003+D2100-4W+RX2003");
			TestServer.Until(() => Host.Invoke(() => Scan.EnableNext), "Next enabled");
			Host.Invoke(() => Scan.OnNextButtonClick.Execute(null));

			var Pod = ModelIn<PodAndSignViewModel>(Shell.Find<PodAndSign>());
			TestServer.Until(() => Host.Invoke(() => Shell.Find<PodAndSign>().IsVisible), "the POD and signature");
			// A name alone is not enough; the pause gives the app time to react before the
			// negative check, which cannot use Until.
			Host.Invoke(() => Pod.PopOrPod = "Ann Lee");
			System.Threading.Thread.Sleep(500);
			Assert.False(Host.Invoke(() => Pod.FinaliseEnabled));
			// Once a signature is set as well, Finalise turns on.
			Host.Invoke(() => Pod.Signature = new SignatureResult { Points = "0:1:1,1:5:5,1:9:2", Width = 10, Height = 6 });
			TestServer.Until(() => Host.Invoke(() => Pod.FinaliseEnabled), "Finalise enabled");
			Host.Invoke(() => Pod.OnFinaliseButtonClick.Execute(null));
			// Finalising marks the trip DELIVERED on the server, sends the name as PopPod in the
			// device updates and stores signatures on the trip.
			TestServer.Until(() => OnServer("CX-S8003+D2100-4W+RX2003").Status1 == STATUS.DELIVERED, "delivered on the server");
			Assert.Equal("Ann Lee", TestServer.Server.Read(s => s.DeviceUpdates[("Priority", "CX-S8003+D2100-4W+RX2003")].Last().PopPod));
			Assert.NotEmpty(OnServer("CX-S8003+D2100-4W+RX2003").Signatures);
			// The D2100-3N trip, not chosen, stays in Delivery.
			Assert.Equal(STATUS.Delivery, OnServer("CX-S8001+D2100-3N+RX2001").Status1);

			TestServer.Until(() => Host.Invoke(() => Location.IsVisible), "the location again");
			// A location with a single station lists just that station, already checked, with OK
			// enabled and no all-stations entry.
			TestServer.Until(() =>
			{
				Screen.Execute("key CX-S9001+D2200+LOC");
				System.Threading.Thread.Sleep(700);
				return Host.Invoke(() => Stations.Stations.Count == 1 && Stations.Stations[0].IsChecked && Stations.OkEnabled);
			}, "the single station pre-checked");
			// Cancel asks CancelQuestion; answer 0 confirms, returning to the location with the
			// station choice hidden.
			Host.Invoke(() => Stations.CancelButtonClick.Execute(null));
			Assert.Equal(Globals.Resources.GetStringResource("CancelQuestion"), Shell.NextAlert());
			Host.Answer(0);
			TestServer.Until(() => Host.Invoke(() => Location.IsVisible && !Shell.Find<SelectStations>().IsVisible), "the location after cancelling");
		}

		[Fact]
		public void AllStationsTakeEveryTripOfTheLocation()
		{
			// Two stations of location 2500, and a trip there whose id is no CX barcode.
			var Trips = new[] { "CX-S8501+D2500-1A+RX2501", "CX-S8502+D2500-2B+RX2502", "RX2505" }.Select((Id, i) => new TripUpdate { TripId = Id, Driver = "driver", Status1 = STATUS.Delivery,
				ServiceLevel = "Routine", PickupBarcode = "793", DeliveryBarcode = i == 1 ? "2500-2B" : "2500-1A", DeliveryCompany = "Elm Court Hospital" }).ToArray();
			// WithTrips receives the body to run and, last, the trips to use with it.
			StandardTests.WithTrips("Priority", () =>
			{
				Shell.SignIn("Priority");
				Host.Invoke(() => Applications.RunProgram("PriorityDeliveries"));
				TestServer.Until(() => Shell.Find<Deliveries>() != null, "the deliveries screen");
				var Location = Shell.Find<PriorityLocation>();
				// Counts only this test's three trips among those listed, and waits up to 30
				// seconds instead of the default 10.
				TestServer.Until(() => Host.Invoke(() => Location.TripDisplayEntries?.Count(t => Trips.Any(d => d.TripId == t.TripId)) == 3), "the trips of 2500", 30);
				var Stations = ModelIn<SelectStationsViewModel>(Shell.Find<SelectStations>());
				Screen.Render();
				TestServer.Until(() =>
				{
					Screen.Execute("key CX-S9005+D2500+LOC");
					System.Threading.Thread.Sleep(700);
					return Host.Invoke(() => Stations.Stations.Select(s => s.Station).SequenceEqual(new[] { "D2500  (All Stations)", "D2500-1A", "D2500-2B" }));
				}, "the stations of 2500");
				// Only the all-stations entry is checked, so the scan list must hold every trip of
				// 2500, including RX2505.
				Host.Invoke(() => Stations.Stations[0].IsChecked = true);
				Host.Invoke(() => Stations.OkButtonClick.Execute(null));
				var Scan = ModelIn<NoPiecesViewModel>(Shell.Find<NoPiecesList>());
				TestServer.Until(() => Host.Invoke(() => Shell.Find<NoPiecesList>().IsVisible && Scan.TripDisplayEntries.Count > 0), "the trips to scan");
				// Both sides are sorted, so only the set of trips is compared, not the list order.
				Assert.Equal(Trips.Select(t => t.TripId).OrderBy(t => t), Host.Invoke(() => Scan.TripDisplayEntries.Select(t => t.TripId).OrderBy(t => t).ToList()));
				// The test ends by cancelling the scan list and confirming the CancelQuestion
				// alert.
				Host.Invoke(() => Scan.OnCancelButtonClick.Execute(null));
				Assert.Equal(Globals.Resources.GetStringResource("CancelQuestion"), Shell.NextAlert());
				Host.Answer(0);
			}, Trips);
		}

		[Fact]
		public void DeliveriesThatNeedAPhotoTakeANewOneForEachStation()
		{
			// Logs in as the driver through the remote service directly; the second part of the
			// result is used to add trips to the server.
			var (_, Dispatcher) = AzureRemoteService.Azure.LogInNoGlobal("DROID Vsn 2.101", "Priority", "driver", "secret").Result;
			// Two trips at two stations of location 2500, each delivered in its own round.
			var Trips = new[] { ("CX-S8101+D2500-1A+RX3101", "D2500-1A"), ("CX-S8102+D2500-1B+RX3102", "D2500-1B") };
			// DeliveryBarcode is the station without its first letter: D2500-1A gives 2500-1A.
			// Wait blocks until each add has finished.
			foreach (var (TripId, Station) in Trips)
				Dispatcher.RequestAddUpdateTrip(new TripUpdate { TripId = TripId, Driver = "driver", Status1 = STATUS.Delivery, DeliveryCompany = "Birch Lane Care", DeliveryBarcode = Station.Substring(1) }).Wait();
			// The file in the temp folder is handed to the media picker as the photo it returns.
			var Photo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pod.jpg");
			System.IO.File.WriteAllBytes(Photo, new byte[] { 0xFF, 0xD8, 0xFF });
			// RequirePodPicture is changed on the server's data inside Server.Read and reset in
			// finally, so later tests are not held to it.
			TestServer.Server.Read(s => s.Data.Carriers["Priority"].Preferences.RequirePodPicture = true);
			try
			{
				Shell.SignIn("Priority");
				Host.Invoke(() => Applications.RunProgram("PriorityDeliveries"));
				TestServer.Until(() => Shell.Find<Deliveries>() != null, "the deliveries screen");
				var Location = Shell.Find<PriorityLocation>();
				TestServer.Until(() => Host.Invoke(() => Location.TripDisplayEntries?.Count(t => t.TripId.Contains("+D2500-")) == 2), "the dispatched trips");
				// The three view models are taken once before the loop; each round expects the
				// same views to be reused.
				var Stations = ModelIn<SelectStationsViewModel>(Shell.Find<SelectStations>());
				var Scan = ModelIn<NoPiecesViewModel>(Shell.Find<NoPiecesList>());
				var Pod = ModelIn<PodAndSignViewModel>(Shell.Find<PodAndSign>());
				Screen.Render();
				foreach (var (TripId, Station) in Trips)
				{
					TestServer.Until(() =>
					{
						// Each round scans the same location barcode until the station list offers
						// this round's station.
						Screen.Execute("key CX-S9002+D2500+LOC");
						System.Threading.Thread.Sleep(700);
						return Host.Invoke(() => Shell.Find<SelectStations>().IsVisible && Stations.Stations.Any(s => s.Station == Station));
					}, "the station " + Station);
					// Only this round's station is checked, so the scan list must hold just its
					// trip.
					Host.Invoke(() => Stations.Stations.First(s => s.Station == Station).IsChecked = true);
					Host.Invoke(() => Stations.OkButtonClick.Execute(null));
					TestServer.Until(() => Host.Invoke(() => Shell.Find<NoPiecesList>().IsVisible && Scan.IsScanning && Scan.TripDisplayEntries.Select(t => t.TripId).SequenceEqual(new[] { TripId })), "the trip to scan");
					Host.Invoke(() => Scan.Barcode = TripId);
					TestServer.Until(() => Host.Invoke(() => Scan.EnableNext), "Next enabled");
					Host.Invoke(() => Scan.OnNextButtonClick.Execute(null));
					TestServer.Until(() => Host.Invoke(() => Shell.Find<PodAndSign>().IsVisible), "the POD and signature");
					Host.Invoke(() =>
					{
						Pod.PopOrPod = "Ann Lee";
						Pod.Signature = new SignatureResult { Points = "0:1:1,1:5:5,1:9:2", Width = 10, Height = 6 };
					});
					System.Threading.Thread.Sleep(500);
					// Name and signature are set, but without a photo Finalise stays off; in the
					// second round this shows that the first station's photo does not carry over.
					Assert.False(Host.Invoke(() => Pod.FinaliseEnabled), TripId + " without its photo");
					// NextPhoto must be set before OnPictureClick runs, since it names the file
					// the picker returns.
					Xamarin.Essentials.MediaPicker.NextPhoto = Photo;
					Host.Invoke(() => Pod.OnPictureClick.Execute(null));
					TestServer.Until(() => Host.Invoke(() => Pod.FinaliseEnabled), "Finalise enabled with the photo");
					Host.Invoke(() => Pod.OnFinaliseButtonClick.Execute(null));
					// The trip must be delivered and the location shown again before the next
					// round starts.
					TestServer.Until(() => OnServer(TripId).Status1 == STATUS.DELIVERED, TripId + " delivered");
					TestServer.Until(() => Host.Invoke(() => Location.IsVisible), "the location again");
				}
			}
			finally
			{
				TestServer.Server.Read(s => s.Data.Carriers["Priority"].Preferences.RequirePodPicture = false);
			}
		}
	}
}
