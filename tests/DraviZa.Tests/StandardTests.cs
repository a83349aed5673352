/*
 * Drives the Android host through the app's Standard flows end to end. Each test signs in to a
 * carrier and opens Pickups & Deliveries or Claims. It then acts on view models through
 * Host.Invoke or on the rendered screen through key, tap and draw commands, and waits with
 * TestServer.Until for the list, the details or the server's store to show the result. Open, Entry
 * and Choose find the trip list's and details' models by searching the visual tree for a binding
 * context of the right type, and OnServer reads a trip back per carrier. WithTrips dispatches
 * extra trips from a separate login and deletes them afterwards even when the steps throw. Tests
 * that change the visibility or sorts on Shell.MainModel set them back before they end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidHost;
using AzureRemoteService;
using DraviZa.Controls.Default;
using DraviZa.Controls.Default.PiecesList;
using DraviZa.Views;
using DraviZa.Views.BaseViewModels;
using DraviZa.Views._Standard.Claims;
using DraviZa.Views._Standard.Deliveries.Location.NewTripDeliveries;
using Protocol.Data;
using TripList = DraviZa.Controls.Default.TripList;
using LocationDeliveries = DraviZa.Views._Standard.Deliveries.Location.NewTripDeliveries.LocationDeliveries;
using Xamarin.Forms;
using Xunit;

namespace DraviZa.Tests
{
	public class StandardTests
	{
		/// <summary>
		/// Signs in and opens the carrier's Pickups &amp; Deliveries; gives the trip list's model
		/// once it shows trips.
		/// </summary>
		private static TripListViewModel Open(string carrier, string user = "driver", bool withTrips = true)
		{
			// Visibility goes back to 0 before the program runs; 0 is the value these tests use to
			// leave the pickups-only or deliveries-only view.
			Shell.SignIn(carrier, user: user);
			Host.Invoke(() => Shell.MainModel.Visibility = 0);
			Host.Invoke(() => Applications.RunProgram("Pickups & Deliveries"));
			TestServer.Until(() => Shell.Find<TripList>() != null, "the trip list");
			// The model is not the TripList's own binding context but that of its first descendant
			// bound to a TripListViewModel.
			var Model = Host.Invoke(() => (TripListViewModel)Shell.Find<TripList>().Descendants().First(e => e.BindingContext is TripListViewModel).BindingContext);
			// With withTrips false the wait ends at once, for a user who may have no trips.
			TestServer.Until(() => Entries(Model).Count > 0 || !withTrips, "the trips");
			return Model;
		}

		/// <summary>
		/// ToList runs inside Host.Invoke, so callers get a snapshot of the filtered entries rather
		/// than the live collection.
		/// </summary>
		private static List<TripDisplayEntry> Entries(TripListViewModel model) => Host.Invoke(() => model.FilteredTripDisplayEntries.ToList());

		private static TripDisplayEntry Entry(TripListViewModel model, string tripId)
		{
			// The trip has to appear before First below runs, so a list that is still loading does
			// not make First throw.
			TestServer.Until(() => Entries(model).Any(e => e.TripId == tripId), tripId);
			return Entries(model).First(e => e.TripId == tripId);
		}

		/// <summary>
		/// Gives null when the carrier's trips hold no entry with that id.
		/// </summary>
		private static Trip OnServer(string carrier, string tripId) => TestServer.Server.Read(s => s.Trips[carrier].TryGetValue(tripId, out var Trip) ? Trip : null);

		/// <summary>
		/// Taps the trip in the list and gives the details' model once they show it.
		/// </summary>
		private static DetailsViewModel Choose(TripListViewModel model, string tripId)
		{
			var Chosen = Entry(model, tripId);
			// Setting SelectedItem is what opens the details; their model is then found the same
			// way as in Open.
			Host.Invoke(() => model.SelectedItem = Chosen);
			var Details = Shell.Find<Details>();
			var Model = Host.Invoke(() => (DetailsViewModel)Details.Descendants().First(e => e.BindingContext is DetailsViewModel).BindingContext);
			// Both visibility and the trip id are checked, since a visible details view may still
			// show a trip chosen earlier.
			TestServer.Until(() => Host.Invoke(() => Details.IsVisible && Model.Trip.TripId == tripId), "the details of " + tripId);
			return Model;
		}

		[Fact]
		public void TripListShowsTripsCountAndWaiting()
		{
			var Model = Open("Standard");
			var Trip = Entry(Model, "S1002");
			Assert.Equal("Yarra Print & Pack", Trip.DisplayCompany);
			Assert.Contains("Kensington", Trip.DisplayAddress);
			Assert.NotEqual(Color.Transparent, Trip.ServiceLevelBackgroundColor);
			// The trip count must be shown and must equal the number of filtered entries.
			TestServer.Until(() => Shell.MainModel.ShowTripCount && Shell.MainModel.TripCount == Entries(Model).Count, "the trip count");

			// A second sign-in as "other", whose list under the deliveries-only view reports
			// WaitingForTrips; visibility is then set back to 0.
			var Other = Open("Standard", "other", false);
			Host.Invoke(() => Shell.MainModel.Visibility = (int)MainPageViewModel.VISIBILITY.DELIVERIES);
			TestServer.Until(() => Host.Invoke(() => Other.WaitingForTrips), "waiting for trips");
			Host.Invoke(() => Shell.MainModel.Visibility = 0);
		}

		[Fact]
		public void VisibilityAndSortsReorderTheList()
		{
			var Model = Open("Standard");
			Host.Invoke(() => Shell.MainModel.Visibility = (int)MainPageViewModel.VISIBILITY.PICKUPS);
			TestServer.Until(() => Entries(Model).All(e => e.IsPickup) && Entries(Model).Count > 0, "pickups only");
			Host.Invoke(() => Shell.MainModel.Visibility = (int)MainPageViewModel.VISIBILITY.DELIVERIES);
			TestServer.Until(() => Entries(Model).All(e => e.Status == STATUS.Delivery) && Entries(Model).Count > 0, "deliveries only");
			Host.Invoke(() =>
			{
				Shell.MainModel.Visibility = 0;
				Shell.MainModel.PrimarySort = (int)MainPageViewModel.SORT.DUE_DATE_TIME;
			});
			// Passes once the due times are ascending and a delivery is present, so a list still
			// holding only the earlier deliveries-only view or an empty list does not count.
			TestServer.Until(() => Entries(Model).Select(e => e.DueTime).SequenceEqual(Entries(Model).Select(e => e.DueTime).OrderBy(d => d)) && Entries(Model).Any(e => e.IsDelivery), "the due-time order");
			// Sets the primary sort back to 0 before the test ends.
			Host.Invoke(() => Shell.MainModel.PrimarySort = 0);
		}

		[Fact]
		public void OpeningATripMarksItReadAndBackReturns()
		{
			var Model = Open("Standard");
			var Details = Choose(Model, "S1002");
			// Opening a trip has to reach the server as ReadByDriver on that trip.
			TestServer.Until(() => OnServer("Standard", "S1002").ReadByDriver, "the read mark on the server");
			// The back handler is called directly, with a null sender.
			Host.Invoke(() => Shell.Find<Details>().BackButton_OnClicked(null, EventArgs.Empty));
			TestServer.Until(() => Host.Invoke(() => Shell.Find<TripList>().IsVisible && !Shell.Find<Details>().IsVisible), "the list again");
		}

		[Fact]
		public void PickupNeedsAProperNameThenGoesOnBoard()
		{
			var Model = Open("Standard");
			var Details = Choose(Model, "S1001");
			// "J" and "J1" must both leave the button disabled. The half-second sleep gives any
			// enabling time to happen before the negative check, since Until cannot wait for
			// something that should not occur.
			foreach (var Name in new[] { "J", "J1" })
			{
				Host.Invoke(() => Details.PopOrPod = Name);
				System.Threading.Thread.Sleep(500);
				Assert.False(Host.Invoke(() => Details.EnabledPickupDeliveryButton), Name);
			}
			Host.Invoke(() => Details.PopOrPod = "Jo Smith");
			TestServer.Until(() => Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the enabled pickup");
			Host.Invoke(() => Details.PickupDeliveryButtonClick.Execute(null));
			TestServer.Until(() => OnServer("Standard", "S1001").Status1 == STATUS.Delivery, "picked up on the server");
			// The name typed in the details arrives as PopPod on the newest device update for this
			// carrier and trip.
			Assert.Equal("Jo Smith", TestServer.Server.Read(s => s.DeviceUpdates[("Standard", "S1001")].Last().PopPod));
			// After its pickup the trip stays in the list, now shown as a delivery.
			TestServer.Until(() => Entry(Model, "S1001").IsDelivery, "the trip shown as a delivery");
		}

		[Fact]
		public void DeliveryNeedsNameAndSignatureThenLeavesTheList()
		{
			var Model = Open("Standard");
			var Details = Choose(Model, "S1004");
			Host.Invoke(() => Details.PopOrPod = "Ann Lee");
			// A name alone leaves a delivery disabled; the button enables only once a signature is
			// set as well.
			System.Threading.Thread.Sleep(500);
			Assert.False(Host.Invoke(() => Details.EnabledPickupDeliveryButton));
			Host.Invoke(() => Details.Signature = new SignatureResult { Points = "0:1:1,1:5:5,1:9:2", Width = 10, Height = 6 });
			TestServer.Until(() => Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the enabled delivery");
			Host.Invoke(() => Details.PickupDeliveryButtonClick.Execute(null));
			TestServer.Until(() => OnServer("Standard", "S1004").Status1 == STATUS.DELIVERED, "delivered on the server");
			Assert.NotEmpty(OnServer("Standard", "S1004").Signatures);
			TestServer.Until(() => Entries(Model).All(e => e.TripId != "S1004"), "the trip gone from the list");
		}

		[Fact]
		public void PickupAndDeliveryPhotosBothReachTheServer()
		{
			var Model = Open("StandardFence");
			// Sets the device position before the trip is chosen, as in the other StandardFence
			// tests.
			Shell.Fix(-37.818, 144.956);
			var Photo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "proof.jpg");
			System.IO.File.WriteAllBytes(Photo, new byte[] { 0xFF, 0xD8, 0xFF });
			// The same trip is done twice. The pickup leg must leave the server status at
			// Delivery, and the delivery leg must leave it at DELIVERED.
			foreach (var Leg in new[] { STATUS.Delivery, STATUS.DELIVERED })
			{
				var Details = Choose(Model, "F5001");
				// Each leg first waits for the button to show disabled, so the enabled state from
				// the last leg is not taken for this one.
				TestServer.Until(() => !Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the button of the last leg reset");
				Host.Invoke(() =>
				{
					Details.PopOrPod = "Jo Smith";
					Details.Signature = new SignatureResult { Points = "0:1:1,1:5:5,1:9:2", Width = 10, Height = 6 };
				});
				System.Threading.Thread.Sleep(500);
				// For this carrier a name and a signature still leave the button disabled until a
				// photo is taken.
				Assert.False(Host.Invoke(() => Details.EnabledPickupDeliveryButton));
				// The next picked photo is the file written above.
				Xamarin.Essentials.MediaPicker.NextPhoto = Photo;
				Host.Invoke(() => Details.OnPictureClick.Execute(null));
				TestServer.Until(() => Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the enabled button with the photo");
				Host.Invoke(() => Details.PickupDeliveryButtonClick.Execute(null));
				TestServer.Until(() => OnServer("StandardFence", "F5001").Status1 == Leg, Leg.ToString());
			}
			// One photo from each leg, so the server holds two image names for the trip.
			TestServer.Until(() => TestServer.Server.Read(s => s.TripImages.TryGetValue(("StandardFence", "F5001"), out var Names) && Names.Count == 2), "both photos on the server");
		}

		[Fact]
		public void UndeliverableAndUnpickupableAskFirst()
		{
			var Model = Open("Standard");
			// Each action first shows an alert naming the trip. Answer 0 confirms it; after that
			// the server status changes and the trip leaves the list.
			foreach (var (TripId, Status) in new[] { ("S1005", STATUS.UNDELIVERABLE), ("S1003", STATUS.UNPICKUPABLE) })
			{
				var Details = Choose(Model, TripId);
				Host.Invoke(() => (Status == STATUS.UNDELIVERABLE ? Details.UndeliverableClick : Details.UnpickupableClick).Execute(null));
				Assert.Contains(TripId, Shell.NextAlert());
				Host.Answer(0);
				TestServer.Until(() => OnServer("Standard", TripId).Status1 == Status, Status.ToString());
				TestServer.Until(() => Entries(Model).All(e => e.TripId != TripId), TripId + " gone from the list");
			}
		}

		[Fact]
		public void PiecesAndWeightCanBeEdited()
		{
			var Model = Open("Standard");
			var Details = Choose(Model, "S1002");
			Host.Invoke(() =>
			{
				// Pieces and weight are typed as text and must reach the trip as the number 4 and
				// the decimal 3.25.
				Details.EditPieces = "4";
				Details.EditWeight = "3.25";
			});
			TestServer.Until(() => Host.Invoke(() => Details.Trip.Pieces == 4 && Details.Trip.Weight == 3.25m), "the edited pieces and weight");
		}

		[Fact]
		public void DisclaimerComesBeforeSigningAndMapShowsAddressAndPhone()
		{
			var Model = Open("StandardFence");
			Shell.Fix(-37.818, 144.956);
			var Details = Choose(Model, "F5004");
			// For this carrier, asking for a signature first shows a disclaimer, and the step with
			// "Delivery To" appears only after its OK.
			Host.Invoke(() => Details.OnSignatureClick.Execute(null));
			TestServer.Until(() => Host.Invoke(() => Shell.Find<DraviZa.Controls.Disclaimer.Disclaimer>().IsVisible), "the disclaimer");
			Assert.Contains("I confirm the goods were received in good order.", AndroidHost.Screen.Render());
			Host.Invoke(() => Shell.Find<DraviZa.Controls.Disclaimer.Disclaimer>().OnOkButtonClick());
			TestServer.Until(() => AndroidHost.Screen.Render().Contains("Delivery To"), "the signature step");
			// Finds the rendered line holding "Delivery To" and sends tap with the part of that
			// line before its first dot.
			AndroidHost.Screen.Execute("tap " + AndroidHost.Screen.Render().Split('\n').First(l => l.Contains("Delivery To")).Split('.')[0]);
			// PhoneNumber must be non-empty, so two empty strings do not pass as a match.
			TestServer.Until(() => Host.Invoke(() => Details.PhoneNumber == Details.Trip.DeliveryPhone && Details.Address == Details.Trip.DeliveryAddress && Details.PhoneNumber != ""), "the delivery's phone and address");
		}

		[Fact]
		public void GeofencePutsNearTripsFirstAndLocksFarProof()
		{
			var Model = Open("StandardFence");
			// At this position F5005 must be inside its fence and F5004 outside. The near trip
			// must also sort ahead of the far one, with F5004 not first.
			Shell.Fix(-37.8170, 144.9460);
			TestServer.Until(() => Entries(Model).First().TripId != "F5004" && !Entry(Model, "F5004").InsideFence && Entry(Model, "F5005").InsideFence
			                       && Entries(Model).IndexOf(Entry(Model, "F5005")) < Entries(Model).IndexOf(Entry(Model, "F5004")), "the near trip first");
			var Details = Choose(Model, "F5004");
			// A trip outside the fence still opens, but its pickup or delivery stays disabled.
			Assert.True(Host.Invoke(() => Details.OutsideGeoFence && !Details.PickupDeliveryEnable));
		}

		[Fact]
		public void TripsDispatchedAndDeletedOnTheServerFollow()
		{
			var Model = Open("Standard", "other", false);
			// Trips come from a separate dispatcher login made with LogInNoGlobal, not from the
			// app's own session as "other".
			var (_, Dispatcher) = Azure.LogInNoGlobal("DROID Vsn 2.101", "Standard", "driver", "secret").Result;
			var Trip = new Protocol.Data.TripUpdate { TripId = "S1090", Driver = "other", Status1 = STATUS.NEW, PickupCompany = "Late Call Pty", DeliveryCompany = "Night Owl" };
			Dispatcher.RequestAddUpdateTrip(Trip).Wait();
			TestServer.Until(() => Entries(Model).Any(e => e.TripId == "S1090"), "the dispatched trip", 30);
			// Sending the same update again with DELETED is how the trip is removed, and the list
			// must then drop it.
			Trip.Status1 = STATUS.DELETED;
			Dispatcher.RequestAddUpdateTrip(Trip).Wait();
			TestServer.Until(() => Entries(Model).All(e => e.TripId != "S1090"), "the deleted trip gone", 30);
		}

		[Fact]
		public void ByPieceGroupsScansAndPicksUpTheGroup()
		{
			var Model = Open("StandardPieces");
			var Pieces = Shell.Find<DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.Pieces>();
			// Selecting P2001 opens the pieces list, which must hold the pieces of both P2001 and
			// P2002 as one group.
			Host.Invoke(() => Model.SelectedItem = Entry(Model, "P2001"));
			var List = Host.Invoke(() => (PiecesListViewModel)Shell.Find<PiecesList>().Descendants().First(e => e.BindingContext is PiecesListViewModel).BindingContext);
			TestServer.Until(() => Host.Invoke(() => List.Items.Select(i => i.Barcode).Intersect(new[] { "P2001-1", "P2001-2", "P2002-1" }).Count() == 3), "the group's pieces");
			var BadScans = 0;
			// The bad-scan sound hook is replaced with a counter.
			Globals.Sounds.PlayBadScanSound = () => BadScans++;
			foreach (var Code in new[] { "P2001-1", "NOT-A-PIECE" })
			{
				Host.Invoke(() => List.Barcode = Code);
				// A scan counts as handled once the list clears its barcode field.
				TestServer.Until(() => Host.Invoke(() => List.Barcode == ""), "the scan of " + Code);
			}
			// P2001-1 must count once, and the unknown code must play exactly one bad-scan sound.
			TestServer.Until(() => BadScans == 1 && Host.Invoke(() => List.Items.First(i => i.Barcode == "P2001-1").Scanned == 1), "a counted and a bad scan");
			Host.Invoke(() =>
			{
				List.SelectedItem = List.Items.First(i => i.Barcode == "P2001-1");
				List.ResetSelectedItem();
			});
			// Selecting a scanned piece and resetting it sets its count back to 0.
			Assert.Equal(0, Host.Invoke(() => List.Items.First(i => i.Barcode == "P2001-1").Scanned));
			// Scans each item as many times as its Pieces value, which is what enables finalise.
			foreach (var Item in Host.Invoke(() => List.Items.ToList()))
				for (var i = 0; i < Item.Pieces; i++)
				{
					Host.Invoke(() => List.Barcode = Item.Barcode);
					TestServer.Until(() => Host.Invoke(() => List.Barcode == ""), "the scan of " + Item.Barcode);
				}
			TestServer.Until(() => Host.Invoke(() => List.EnableFinaliseButton), "finalise enabled");
			// Finalise moves on to the details, where a name alone enables the pickup, and both
			// trips of the group must reach Delivery on the server.
			Host.Invoke(() => Shell.Find<PiecesList>().OnFinalise.Execute(null));
			var Details = Host.Invoke(() => (DetailsViewModel)Shell.Find<Details>().Descendants().First(e => e.BindingContext is DetailsViewModel).BindingContext);
			Host.Invoke(() => Details.PopOrPod = "Sam Jones");
			TestServer.Until(() => Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the enabled pickup");
			Host.Invoke(() => Details.PickupDeliveryButtonClick.Execute(null));
			TestServer.Until(() => OnServer("StandardPieces", "P2001").Status1 == STATUS.Delivery && OnServer("StandardPieces", "P2002").Status1 == STATUS.Delivery, "the group picked up");
		}

		[Fact]
		public void ByPieceCancelAsksAndReturnsToTheList()
		{
			var Model = Open("StandardPieces");
			Host.Invoke(() => Model.SelectedItem = Entry(Model, "P2003"));
			// The Cancel button is found by its localised text and clicked through
			// IButtonController.
			var Cancel = Host.Invoke(() => Shell.Find<PiecesList>().Descendants().OfType<Button>().First(b => b.Text == Globals.Resources.GetStringResource("Cancel")));
			Host.Invoke(() => ((IButtonController)Cancel).SendClicked());
			Shell.NextAlert();
			Host.Answer(0);
			var Pieces = Host.Invoke(() => (DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.PiecesViewModel)Shell.Find<DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.Pieces>().Descendants().First(e => e.BindingContext is DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.PiecesViewModel).BindingContext);
			// The list counts as back once the pieces model has no selected trip and the trip list
			// is fully opaque.
			TestServer.Until(() => Host.Invoke(() => Pieces.SelectedItem == null && Shell.Find<TripList>().Opacity == 1), "the trip list again");
		}

		[Fact]
		public void ByLocationShowsTheLocationsTripsAndPicksThemUpInBatch()
		{
			Shell.SignIn("StandardLocation");
			Host.Invoke(() => Applications.RunProgram("Pickups & Deliveries"));
			TestServer.Until(() => Shell.Find<DraviZa.Controls.Default.Location.Location>() != null, "the location screen");
			var Model = Host.Invoke(() => (DraviZa.Views._Standard.Deliveries.Location.NoPiecesViewModel)Shell.Find<DraviZa.Views._Standard.Deliveries.Location.NoPieces.NoPieces>().BindingContext);
			AndroidHost.Screen.Render();
			// The location key is sent again on each try, with a 0.7 second pause, until the
			// location's trips are exactly L3001 and L3002.
			TestServer.Until(() =>
			{
				AndroidHost.Screen.Execute("key LOC-100");
				System.Threading.Thread.Sleep(700);
				return Host.Invoke(() => Model.LocationItems?.Select(t => t.TripId).OrderBy(t => t).SequenceEqual(new[] { "L3001", "L3002" }) == true);
			}, "the trips at LOC-100");
			// Batch pickup mode opens one details view for all the location's trips, so a single
			// name and pickup move both trips to Delivery.
			Host.Invoke(() => Model.OnBatchPickupMode.Execute(null));
			var Details = Host.Invoke(() => (DetailsViewModel)Shell.Find<Details>().Descendants().First(e => e.BindingContext is DetailsViewModel).BindingContext);
			Host.Invoke(() => Details.PopOrPod = "Kim Tran");
			TestServer.Until(() => Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the enabled batch pickup");
			Host.Invoke(() => Details.PickupDeliveryButtonClick.Execute(null));
			TestServer.Until(() => OnServer("StandardLocation", "L3001").Status1 == STATUS.Delivery && OnServer("StandardLocation", "L3002").Status1 == STATUS.Delivery, "the location picked up");

			TestServer.Until(() =>
			{
				AndroidHost.Screen.Execute("key LOC-200");
				System.Threading.Thread.Sleep(700);
				return Host.Invoke(() => Model.LocationItems?.Any(t => t.TripId == "L3004") == true);
			}, "the trips at LOC-200");
			// Choosing a trip at LOC-200 loads it into the same details model found above.
			Host.Invoke(() => Model.SelectedItem = Model.LocationItems.First(t => t.TripId == "L3004"));
			TestServer.Until(() => Host.Invoke(() => Details.Trip.TripId == "L3004"), "the details of L3004");
			Host.Invoke(() => Details.UndeliverableClick.Execute(null));
			Assert.Contains("L3004", Shell.NextAlert());
			Host.Answer(0);
			TestServer.Until(() => OnServer("StandardLocation", "L3004").Status1 == STATUS.UNDELIVERABLE, "L3004 undeliverable");
		}

		[Fact]
		public void LocationDeliveriesCountAndSendTheBarcodes()
		{
			Shell.SignIn("StandardCount");
			Host.Invoke(() => Applications.RunProgram("Pickups & Deliveries"));
			TestServer.Until(() => Shell.Find<LocationDeliveries>() != null, "the location deliveries screen");
			var Model = Host.Invoke(() => (LocationDeliveriesViewModel)Shell.Find<LocationDeliveries>().BindingContext);
			Shell.Fix(-37.80, 144.90);
			AndroidHost.Screen.Render();
			var Standard = Host.Invoke(() => (BarcodeScannerViewModel)Shell.Find<Controls.Default.BarcodeScanner>().BindingContext);
			// LOC-900 is scanned first as the location, then B1 twice and B2 once.
			foreach (var Code in new[] { "LOC-900", "B1", "B1", "B2" })
			{
				AndroidHost.Screen.Execute("key " + Code);
				// Both the scanner's and the screen's barcode fields must clear before the next
				// key, and the short sleep spaces the scans out.
				TestServer.Until(() => Host.Invoke(() => Standard.Barcode == "" && Model.ScannedCode == ""), "the scan of " + Code);
				System.Threading.Thread.Sleep(200);
			}
			// Two barcodes come from three item scans, because a repeated code adds to its count.
			// B1 scanned twice is sent with quantity 2 and B2 with 1, as the final assert checks.
			TestServer.Until(() => Host.Invoke(() => Model.DeliverEnabled && Model.Barcodes.Count == 2), "the counts");
			Host.Invoke(() => Model.Deliver.Execute(null));
			TestServer.Until(() => TestServer.Server.Read(s => s.Deliveries.Any(d => d.Deliveries.Location == "LOC-900")), "the delivery on the server");
			var Sent = TestServer.Server.Read(s => s.Deliveries.Last(d => d.Deliveries.Location == "LOC-900").Deliveries);
			Assert.Equal("driver", Sent.Driver);
			// The latitude set before scanning is the one the sent delivery must carry.
			Assert.Equal(-37.80, Sent.Latitude);
			Assert.Equal(new[] { ("B1", 2), ("B2", 1) }, Sent.Items.Select(i => (i.Barcode, i.Quantity)).OrderBy(i => i.Barcode));
		}

		[Fact]
		public void ClaimsShowAddressesOrOfflineAndReachTheServerByEachScanner()
		{
			Shell.SignIn("Standard");
			Host.Invoke(() => Applications.RunProgram("Claims"));
			TestServer.Until(() => Shell.Find<Claims>() != null, "the claims screen");
			var Model = Host.Invoke(() => (ClaimsViewModel)Shell.Find<Claims>().Descendants().First(e => e.BindingContext is ClaimsViewModel).BindingContext);
			var Standard = Host.Invoke(() => (BarcodeScannerViewModel)Shell.Find<Controls.Default.BarcodeScanner>().BindingContext);
			AndroidHost.Screen.Render();
			// Three scanners are tried in turn: a key-wedge scan, manual entry through OnAccept
			// with manual input switched on, and a camera scan of a photo made by
			// BarcodeTests.Photo.
			AndroidHost.Screen.Execute("key S1007");
			TestServer.Until(() => Host.Invoke(() => Model.ClaimedTrips.Count == 1), "the wedge scan");
			Host.Invoke(() =>
			{
				Shell.MainModel.ManualBarcodeInput = true;
				Standard.Barcode = "UNKNOWN-1";
				Standard.OnAccept.Execute(null);
			});
			TestServer.Until(() => Host.Invoke(() => Model.ClaimedTrips.Count == 2), "the manual scan");
			Host.Invoke(() => Shell.MainModel.ManualBarcodeInput = false);
			Xamarin.Essentials.MediaPicker.NextPhoto = BarcodeTests.Photo("S1003");
			Host.Invoke(() => Standard.ZXingScanner.Execute(null));
			TestServer.Until(() => Host.Invoke(() => Model.ClaimedTrips.Count == 3), "the camera scan");
			// The known trip S1007 gets its address, while the second claim, "UNKNOWN-1", is kept
			// as offline.
			TestServer.Until(() => Host.Invoke(() => Model.ClaimedTrips[0].DeliveryAddress.Contains("VIC")), "the claimed trip's address");
			Assert.True(Host.Invoke(() => Model.ClaimedTrips[1].IsOffline));
			Assert.Equal(3, Host.Invoke(() => Model.TotalScanned));
			TestServer.Until(() => TestServer.Server.Read(s => s.Claims.Any(c => c.TripId == "S1007" && c.Driver == "driver")), "the claim on the server");
		}

		/// <summary>
		/// A listen from a client that holds no token polls with the token it is given; the source
		/// it returns cancels that listen alone, and cancelling all of them stops every poll.
		/// </summary>
		[Fact]
		public void FeedListensWithTheGivenTokenAndStopsWhenCancelled()
		{
			Shell.SignIn("StandardCount", user: "other");
			using var Client = new Pelrimex.IdsClient(TestServer.EndPoint);
			var Cancelled = new List<string>();
			var Kept = new List<string>();
			// Both listens pass the global client's token, which this client does not hold itself.
			// First keeps the source of the "24" listen only.
			var First = Client.ListenTripUpdate(TestServer.EndPoint, Azure.Client.AuthToken, "Driver", "other", "24", m => { lock (Cancelled) Cancelled.AddRange(m.Select(u => u.Trip?.TripId ?? u.RemovedTripId)); });
			Client.ListenTripUpdate(TestServer.EndPoint, Azure.Client.AuthToken, "Driver", "other", "25", m => { lock (Kept) Kept.AddRange(m.Select(u => u.Trip?.TripId ?? u.RemovedTripId)); });
			Assert.NotNull(First);
			// The sleeps let each listen start polling before a cancel, and let a cancel take
			// effect before the next trip change.
			System.Threading.Thread.Sleep(1000);
			Client.CancelTripUpdateListen(First);
			System.Threading.Thread.Sleep(1500);
			var Trip = new Protocol.Data.TripUpdate { TripId = "C1090", Driver = "other", Status1 = STATUS.NEW, PickupCompany = "Late Call Pty" };
			Azure.Client.RequestAddUpdateTrip(Trip).Wait();
			TestServer.Until(() => { lock (Kept) return Kept.Contains("C1090"); }, "the trip through the kept listen");
			// Cancels every remaining listen, so the deletion sent next must reach neither list.
			Client.CancelTripUpdateListen();
			System.Threading.Thread.Sleep(1500);
			Trip.Status1 = STATUS.DELETED;
			Azure.Client.RequestAddUpdateTrip(Trip).Wait();
			System.Threading.Thread.Sleep(2500);
			// Cancelled stays empty, and Kept holds C1090 exactly once, because the deletion after
			// the full cancel was not delivered.
			lock (Cancelled)
				Assert.Empty(Cancelled);
			lock (Kept)
				Assert.Equal(new[] { "C1090" }, Kept);
		}

		/// <summary>
		/// Dispatches the trips as the office does, runs the steps, and deletes the trips again.
		/// </summary>
		internal static void WithTrips(string carrier, Action steps, params Protocol.Data.TripUpdate[] trips)
		{
			// Trips are sent before the steps. In finally they are sent again as DELETED even if
			// the steps throw. This changes the caller's TripUpdate objects themselves.
			var (_, Dispatcher) = Azure.LogInNoGlobal("DROID Vsn 2.101", carrier, "driver", "secret").Result;
			foreach (var Trip in trips)
				Dispatcher.RequestAddUpdateTrip(Trip).Wait();
			try
			{
				steps();
			}
			finally
			{
				foreach (var Trip in trips)
				{
					Trip.Status1 = STATUS.DELETED;
					Dispatcher.RequestAddUpdateTrip(Trip).Wait();
				}
			}
		}

		[Fact]
		public void SortsByNewTripIdAndCompanyOrderTheWholeList()
		{
			WithTrips("Standard", () =>
			{
				var Model = Open("Standard", "other");
				Entry(Model, "S1091");
				Entry(Model, "S1092");
				// The current sorts are saved here and set back in finally.
				var (Primary, Secondary) = Host.Invoke(() => (Shell.MainModel.PrimarySort, Shell.MainModel.SecondarySort));
				try
				{
					// Each case pairs a primary and a secondary sort with the key the whole list
					// should be ordered by. For NEW, read trips get the "0 " prefix and so come
					// before unread ones, then by trip id. For COMPANY the order is display
					// company, then trip id.
					foreach (var (Sort, Then, Key) in new (MainPageViewModel.SORT, MainPageViewModel.SORT, Func<TripDisplayEntry, string>)[]
					{
						(MainPageViewModel.SORT.NEW, MainPageViewModel.SORT.TRIP_ID, e => (e.ReadByDriver ? "0 " : "1 ") + e.TripId),
						(MainPageViewModel.SORT.TRIP_ID, MainPageViewModel.SORT.COMPANY, e => e.TripId),
						(MainPageViewModel.SORT.COMPANY, MainPageViewModel.SORT.TRIP_ID, e => e.DisplayCompany + " " + e.TripId)
					})
					{
						Host.Invoke(() =>
						{
							Shell.MainModel.SecondarySort = (int)Then;
							Shell.MainModel.PrimarySort = (int)Sort;
						});
						// The expected order uses invariant-culture comparison, so it does not
						// depend on the machine's culture.
						TestServer.Until(() => Entries(Model).Select(e => e.TripId).SequenceEqual(Entries(Model).OrderBy(Key, StringComparer.InvariantCulture).Select(e => e.TripId)), Sort + " order");
					}
				}
				finally
				{
					Host.Invoke(() =>
					{
						Shell.MainModel.PrimarySort = Primary;
						Shell.MainModel.SecondarySort = Secondary;
					});
				}
			}, new Protocol.Data.TripUpdate { TripId = "S1091", Driver = "other", Status1 = STATUS.NEW, ReadByDriver = true, PickupCompany = "Bravo Bakery", DeliveryCompany = "Zulu Traders" },
			   new Protocol.Data.TripUpdate { TripId = "S1092", Driver = "other", Status1 = STATUS.Delivery, PickupCompany = "Alpha Mills", DeliveryCompany = "Charlie Cafe" });
		}

		[Fact]
		public void TripListWithoutAnIdFilterFollowsTheVisibility()
		{
			var Model = Open("Standard");
			var List = Shell.Find<TripList>();
			try
			{
				// With TripIdFilter null the list must still follow the pickups-only visibility.
				// Finally puts back an empty filter and visibility 0.
				Host.Invoke(() => List.TripIdFilter = null);
				Host.Invoke(() => Shell.MainModel.Visibility = (int)MainPageViewModel.VISIBILITY.PICKUPS);
				TestServer.Until(() => Entries(Model).All(e => e.IsPickup) && Entries(Model).Count > 0, "pickups only");
			}
			finally
			{
				Host.Invoke(() =>
				{
					List.TripIdFilter = new List<string>();
					Shell.MainModel.Visibility = 0;
				});
			}
		}

		[Fact]
		public void ByPieceGroupsOnlyTripsOnTheSameLegAtTheSamePlace()
		{
			// Addresses are built from the company names, so trips with the same pickup company
			// share a pickup address.
			Protocol.Data.TripUpdate Trip(string tripId, STATUS status, string pickup, string delivery) =>
				new Protocol.Data.TripUpdate { TripId = tripId, Driver = "other", Status1 = status, PickupCompany = pickup, PickupAddress = "1 " + pickup + " Street", DeliveryCompany = delivery, DeliveryAddress = "9 " + delivery + " Road" };
			WithTrips("StandardPieces", () =>
			{
				var Model = Open("StandardPieces", "other");
				var Pieces = Host.Invoke(() => (DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.PiecesViewModel)Shell.Find<DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.Pieces>().Descendants().First(e => e.BindingContext is DraviZa.Views._Standard.Deliveries.NoLocation.Pieces.PiecesViewModel).BindingContext);
				var List = Host.Invoke(() => (PiecesListViewModel)Shell.Find<PiecesList>().Descendants().First(e => e.BindingContext is PiecesListViewModel).BindingContext);
				// P2091 must not group with P2092, which has another pickup place, or with P2093,
				// which shares Alpha Mills but is on the Delivery leg. P2094 has no other trip at
				// Charlie Cafe. OnCancel returns to the list between the two.
				foreach (var Master in new[] { "P2091", "P2094" })
				{
					Host.Invoke(() => Model.SelectedItem = Entry(Model, Master));
					TestServer.Until(() => Host.Invoke(() => List.Items.Select(i => i.Barcode).SequenceEqual(new[] { Master })), "only " + Master + " to scan");
					Host.Invoke(() => Pieces.OnCancel.Execute(null));
				}
			}, Trip("P2091", STATUS.NEW, "Alpha Mills", "Zulu Traders"), Trip("P2092", STATUS.NEW, "Bravo Bakery", "Zulu Traders"),
			   Trip("P2093", STATUS.Delivery, "Alpha Mills", "Yankee Yard"), Trip("P2094", STATUS.SCHEDULED, "Charlie Cafe", "Zulu Traders"));
		}

		[Fact]
		public void ByPieceResetAndDeclinedCancelKeepScanningAndFinaliseRight()
		{
			var Model = Open("StandardPieces");
			Host.Invoke(() => Model.SelectedItem = Entry(Model, "P2003"));
			var Control = Shell.Find<PiecesList>();
			var List = Host.Invoke(() => (PiecesListViewModel)Control.Descendants().First(e => e.BindingContext is PiecesListViewModel).BindingContext);
			Button Button(string text) => Host.Invoke(() => Control.Descendants().OfType<Button>().First(b => b.Text == Globals.Resources.GetStringResource(text)));
			var (Finalise, Cancel) = (Button("Finalise"), Button("Cancel"));
			TestServer.Until(() => Host.Invoke(() => List.Items.Select(i => i.Barcode).SequenceEqual(new[] { "P2003-1" })), "the pieces of P2003");
			// Renders, sends the key and waits up to 3 seconds for the count; a false result makes
			// Until call it again and resend the key.
			bool Scanned()
			{
				AndroidHost.Screen.Render();
				AndroidHost.Screen.Execute("key P2003-1");
				return System.Threading.SpinWait.SpinUntil(() => Host.Invoke(() => List.Items[0].Scanned > 0), 3000);
			}
			TestServer.Until(Scanned, "the scan");
			TestServer.Until(() => Host.Invoke(() => Finalise.IsEnabled), "finalise enabled");

			// Tapping the piece's rendered row brings an alert. Answer 0 resets the count to 0,
			// and finalise turns off again.
			AndroidHost.Screen.Execute("tap " + AndroidHost.Screen.Render().Split('\n').First(l => l.Contains("| P2003-1 |")).Split('.')[0]);
			Shell.NextAlert();
			Host.Answer(0);
			TestServer.Until(() => Host.Invoke(() => List.Items[0].Scanned == 0), "the reset count");
			Assert.False(Host.Invoke(() => Finalise.IsEnabled));

			// Answer 1 declines the cancel, so scanning still counts afterwards; answer 0 on the
			// second cancel leaves the list.
			Host.Invoke(() => ((IButtonController)Cancel).SendClicked());
			Shell.NextAlert();
			Host.Answer(1);
			TestServer.Until(Scanned, "a scan after the declined cancel");
			Host.Invoke(() => ((IButtonController)Cancel).SendClicked());
			Shell.NextAlert();
			Host.Answer(0);
		}

		[Fact]
		public void ByLocationBatchTakesOnlyItsStatusAndUndeliverableReachesTheServer()
		{
			WithTrips("StandardLocation", () =>
			{
				Shell.SignIn("StandardLocation");
				Host.Invoke(() => Applications.RunProgram("Pickups & Deliveries"));
				TestServer.Until(() => Shell.Find<DraviZa.Controls.Default.Location.Location>() != null, "the location screen");
				var Model = Host.Invoke(() => (DraviZa.Views._Standard.Deliveries.Location.NoPiecesViewModel)Shell.Find<DraviZa.Views._Standard.Deliveries.Location.NoPieces.NoPieces>().BindingContext);
				void Scan(string location, params string[] tripIds) => TestServer.Until(() =>
				{
					AndroidHost.Screen.Render();
					AndroidHost.Screen.Execute("key " + location);
					System.Threading.Thread.Sleep(700);
					return Host.Invoke(() => Model.LocationItems?.Select(t => t.TripId).OrderBy(t => t).SequenceEqual(tripIds) == true);
				}, "the trips at " + location);

				Scan("LOC-110", "L3003");
				// Neither batch mode selects the lone trip at LOC-110, so SelectedItem stays null.
				Host.Invoke(() =>
				{
					Model.OnBatchPickupMode.Execute(null);
					Model.OnBatchDeliveryMode.Execute(null);
				});
				Assert.Null(Host.Invoke(() => Model.SelectedItem));

				// LOC-220 holds L3005 and the added L3091, a NEW trip whose pickup barcode is
				// LOC-220. The delivery batch must hold one trip, shown with the MultipleItems
				// text as its id.
				Scan("LOC-220", "L3005", "L3091");
				Host.Invoke(() => Model.OnBatchDeliveryMode.Execute(null));
				var Details = Host.Invoke(() => (DetailsViewModel)Shell.Find<Details>().Descendants().First(e => e.BindingContext is DetailsViewModel).BindingContext);
				TestServer.Until(() => Host.Invoke(() => Model.AllowUndeliverable && Details.Trip.TripId == Globals.Resources.GetStringResource("MultipleItems")), "the batch of one delivery");
				Host.Invoke(() => Details.UndeliverableClick.Execute(null));
				Shell.NextAlert();
				Host.Answer(0);
				TestServer.Until(() => OnServer("StandardLocation", "L3005").Status1 == STATUS.UNDELIVERABLE, "L3005 undeliverable");
				// The sleep gives any change to L3091 time to reach the server before it is
				// checked as still NEW.
				System.Threading.Thread.Sleep(1000);
				Assert.Equal(STATUS.NEW, OnServer("StandardLocation", "L3091").Status1);
			}, new Protocol.Data.TripUpdate { TripId = "L3091", Driver = "driver", Status1 = STATUS.NEW, PickupCompany = "Docklands Tech Hub", PickupBarcode = "LOC-220", DeliveryCompany = "Yarra Print & Pack", DeliveryBarcode = "LOC-100" });
		}

		[Fact]
		public void SignaturePadLiftsThePenBetweenStrokesAndAsksAboutTheShipmentOnIt()
		{
			var (_, Dispatcher) = Azure.LogInNoGlobal("DROID Vsn 2.101", "Standard", "driver", "secret").Result;
			Dispatcher.RequestAddUpdateTrip(new Protocol.Data.TripUpdate { TripId = "S1093", Driver = "driver", Status1 = STATUS.Delivery, PickupCompany = "Late Call Pty", DeliveryCompany = "Night Owl" }).Wait();
			var Model = Open("Standard");
			var Details = Choose(Model, "S1093");
			Host.Invoke(() => Details.PopOrPod = "Ann Lee");
			Host.Invoke(() => Details.OnSignatureClick.Execute(null));
			TestServer.Until(() => AndroidHost.Screen.Render().Contains("[signature: 0 strokes]"), "the signature pad");
			// Finds the rendered line holding the given text and sends the command with the part
			// of that line before its first dot, plus the rest.
			void Do(string command, string line, string rest = "") =>
				AndroidHost.Screen.Execute(command + " " + AndroidHost.Screen.Render().Split('\n').First(l => l.Contains(line)).Split('.')[0] + rest);

			// The undeliverable prompt comes while the signature pad is open; answer 1 declines it
			// and signing goes on.
			Host.Invoke(() => Details.UndeliverableClick.Execute(null));
			Assert.Contains("S1093", Shell.NextAlert());
			Assert.Equal("Unable To Deliver", Host.Prompts[0].Title);
			Host.Answer(1);
			Do("draw", "[signature:", " 10,10 20,20 30,15");
			Do("draw", "[signature:", " 40,12 50,22 60,18");
			Do("tap", "<OK>");
			TestServer.Until(() => Host.Invoke(() => Details.EnabledPickupDeliveryButton), "the enabled delivery");
			Host.Invoke(() => Details.PickupDeliveryButtonClick.Execute(null));
			TestServer.Until(() => OnServer("Standard", "S1093").Status1 == STATUS.DELIVERED, "delivered on the server");
			var Signature = OnServer("Standard", "S1093").Signatures.Last();
			// Each stroke opens with a 0-flagged point at its first position and closes with a
			// 0-flagged point at its last, with 1-flagged points in between. Every drawn point is
			// moved 5 left and 5 up, so 10,10 becomes 5:5 and 60,18 becomes 55:13. Width and
			// height are the largest drawn x and y, 60 and 22.
			Assert.Equal("0:5:5,1:5:5,1:15:15,1:25:10,0:25:10,0:35:7,1:35:7,1:45:17,1:55:13,0:55:13", Signature.Points);
			Assert.Equal((60, 22), (Signature.Width, Signature.Height));
		}
	}
}
