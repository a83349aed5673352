/*
 * Walks the Lanvaria programs against the test server as the Lanvaria driver. The flows are
 * returns picked up, scanned, accepted and signed into a satchel; futile reasons; driver claims of
 * satchels into a cage; the kiosk's shipment claims and satchel checks; and a blank signature
 * refused. Open signs in and runs a program, and ModelOf waits for a view model of a given type
 * under Applications.LoadArea. The tests then set properties and run commands through Host.Invoke.
 * Results come later, so each step waits with TestServer.Until, and Alert checks the next alert's
 * text and answers it.
 */
using System.Linq;
using AndroidHost;
using DraviZa.Controls.Default;
using DraviZa.Views;
using DraviZa.Views._Customers.Lanvaria;
using DraviZa.Views._Customers.Lanvaria.Kiosk;
using Protocol.Data;
using Xamarin.Forms;
using Signature = DraviZa.Controls.Default.Signature;
using Xunit;

namespace DraviZa.Tests
{
	public class LanvariaTests
	{
		/// <summary>
		/// Signs in as the Lanvaria driver and runs the program; gives the first view model of the
		/// type on its screen.
		/// </summary>
		private static T Open<T>(string program)
		{
			Shell.SignIn("Lanvaria");
			Host.Invoke(() => Applications.RunProgram(program));
			return ModelOf<T>();
		}

		private static T ModelOf<T>()
		{
			TestServer.Until(() => Host.Invoke(() => Applications.LoadArea.Descendants().Any(e => e.BindingContext is T)), typeof(T).Name);
			// Gives the first element, in Descendants order, whose binding context is a T; the
			// wait above makes sure one exists, so First does not throw.
			return Host.Invoke(() => Applications.LoadArea.Descendants().Select(e => e.BindingContext).OfType<T>().First());
		}

		/// <summary>
		/// Gives null when the carrier has no trip with that id on the server.
		/// </summary>
		private static Trip OnServer(string tripId) => TestServer.Server.Read(s => s.Trips["Lanvaria"].TryGetValue(tripId, out var Trip) ? Trip : null);

		private static void Alert(string key, int answer = 0)
		{
			// The alert must contain the resource text for the key; the answer index defaults to
			// 0.
			Assert.Contains(Globals.Resources.GetStringResource(key), Shell.NextAlert());
			Host.Answer(answer);
		}

		/// <summary>
		/// Scans the location, opens the return's details and picks it up; gives the items' model.
		/// </summary>
		private static ReturnItemsViewModel PickUp(ReturnsViewModel model, string location, string tripId)
		{
			// TripDisplayEntries may still be null while the list loads, and the ?. with == true
			// counts that as not yet; this wait gets the longer limit of 30.
			TestServer.Until(() => Host.Invoke(() => model.TripDisplayEntries?.Any(e => e.TripId == tripId) == true), "the driver's returns", 30);
			// Setting Barcode on the Location control's TripsViewModel stands for scanning the
			// location's code.
			Host.Invoke(() => Shell.Find<DraviZa.Controls.Default.Location.Location>().TripsViewModel.Barcode = location);
			TestServer.Until(() => Host.Invoke(() => model.LocationItems.Any(e => e.TripId == tripId)), "the returns at " + location);
			Host.Invoke(() =>
			{
				// ItemTapped runs with the entry already selected, as a tap would leave it.
				model.SelectedDisplayEntry = model.LocationItems.First(e => e.TripId == tripId);
				model.ItemTapped.Execute(null);
			});
			var Details = ModelOf<ReturnDetailsViewModel>();
			TestServer.Until(() => Host.Invoke(() => Details.Trip?.TripId == tripId), "the details of " + tripId);
			Host.Invoke(() => Details.OnPickup.Execute(null));
			var Items = ModelOf<ReturnItemsViewModel>();
			// Scanning is ready only once IsScanning is set and the return's items have loaded.
			TestServer.Until(() => Host.Invoke(() => Items.IsScanning && Items.Items.Count > 0), "the items");
			return Items;
		}

		private static void Scan(ReturnItemsViewModel items, string code)
		{
			Host.Invoke(() => items.ItemCode = code);
			// Waits for the model to clear ItemCode back to empty, which marks the scan as
			// handled.
			TestServer.Until(() => Host.Invoke(() => items.ItemCode == ""), "the scan of " + code);
		}

		[Fact]
		public void ReturnIsScannedAcceptedAndSignedIntoASatchel()
		{
			var Model = Open<ReturnsViewModel>("LanvariaReturns");
			var Items = PickUp(Model, "LAN-LOC-1", "R1001");
			Host.Invoke(() => Items.BackButton.Execute(null));
			// Backing out of the items asks whether to cancel the return; answer 0 goes back to
			// the location screen with no returns listed, where the trip count shows again.
			Alert("LanvariaCancelReturn");
			TestServer.Until(() => Host.Invoke(() => Shell.Find<DraviZa.Controls.Default.Location.Location>().IsVisible && Model.LocationItems.Count == 0), "the location screen");
			TestServer.Until(() => Screen.Render().Contains("Trips:"), "the trip count on the location screen");

			Items = PickUp(Model, "LAN-LOC-1", "R1001");
			TestServer.Until(() => !Screen.Render().Contains("Trips:"), "the trip count hidden on the items");
			// Seven accepted scans: RET-1001 and PC-1001 twice each, and PACK-1001, 93212345 and
			// RET-1002 once each, which the total of 7 below counts.
			foreach (var Code in new[] { "RET-1001", "RET-1001", "PACK-1001", "PC-1001", "PC-1001", "93212345", "RET-1002" })
				Scan(Items, Code);
			// Each of these is refused with a not-authorised alert, including a second scan of
			// 93212345.
			foreach (var Code in new[] { "12345678", "93212345", "NOT-ON-THE-RETURN" })
			{
				Scan(Items, Code);
				Alert("LanvariaNotAuthorized");
			}
			Assert.Equal(7, Host.Invoke(() => Items.TotalOfAllScanned));
			Host.Invoke(() => Items.Next.Execute(null));

			var Accept = ModelOf<ReturnsAcceptViewModel>();
			// The accept screen's row for an item is found by its barcode column in the rendered
			// text and tapped twice to ask for a reset.
			var Row = Screen.Render().Split('\n').First(l => l.Contains("| PC-1001 |")).Split('.')[0];
			Screen.Execute("tap " + Row);
			Screen.Execute("tap " + Row);
			Alert("LanvariaResetScan");
			TestServer.Until(() => Host.Invoke(() => Accept.Items.First(i => i.Barcode == "PC-1001").Scanned == 0), "the reset item");
			// An item scanned once of its two pieces takes one off the total.
			Row = Screen.Render().Split('\n').First(l => l.Contains("| 93212345 |")).Split('.')[0];
			Screen.Execute("tap " + Row);
			Screen.Execute("tap " + Row);
			Alert("LanvariaResetScan");
			TestServer.Until(() => Host.Invoke(() => Accept.Items.First(i => i.Barcode == "93212345").Scanned == 0), "the partly scanned item reset");
			// 7 scanned, less 2 for the reset PC-1001 and 1 for 93212345, leaves 4.
			Assert.Equal(4, Host.Invoke(() => Accept.TotalScanned));
			Host.Invoke(() => Accept.Accept.Execute(null));

			var Satchel = ModelOf<SatchelViewModel>();
			// BAG-1 is not taken as a satchel; AUDR7001 is, and the sign screen then shows it.
			Host.Invoke(() => Satchel.Satchel = "BAG-1");
			Alert("LanvariaNotSatchel");
			Host.Invoke(() => Satchel.Satchel = "AUDR7001");
			var Sign = Shell.Find<PodAndSign>();
			TestServer.Until(() => Host.Invoke(() => Sign.Satchel == "AUDR7001"), "the POP and signature");
			var Complete = Host.Invoke(() => Sign.Descendants().OfType<Button>().First(b => b.Text == "Complete"));
			Host.Invoke(() =>
			{
				Sign.Descendants().OfType<Entry>().First().Text = "S";
				Sign.Descendants().OfType<Signature>().First().OnOk(new SignatureResult { Points = "0:1:1,1:5:5", Width = 10, Height = 6 });
			});
			// A one-letter name with a signature does not enable Complete; the full name below
			// does.
			Assert.False(Host.Invoke(() => Complete.IsEnabled));
			Host.Invoke(() => Sign.Descendants().OfType<Entry>().First().Text = "Sam Lee");
			Assert.True(Host.Invoke(() => Complete.IsEnabled));
			Host.Invoke(() => ((IButtonController)Complete).SendClicked());

			TestServer.Until(() => OnServer("R1001").Status1 == STATUS.PICKED_UP && OnServer("AUDR7001") != null, "the satchel on the server");
			var Recorded = TestServer.Server.Read(s => s.Satchels.First(x => x.Satchel.S == "AUDR7001").Satchel);
			// The satchel record lists both returns, gives RET-1001 its two scans, leaves out the
			// reset PC-1001 and has a single Pa entry whose Pi is the 4 accepted.
			Assert.Equal(new[] { "R1001", "R1002" }, Recorded.T.OrderBy(t => t));
			Assert.Equal("Sam Lee", Recorded.Po);
			Assert.Contains(Recorded.Pa.SelectMany(p => p.I), i => i.B == "RET-1001" && i.P == 2);
			Assert.DoesNotContain(Recorded.Pa.SelectMany(p => p.I), i => i.B == "PC-1001");
			Assert.Equal(4, Recorded.Pa.Single().Pi);
			TestServer.Until(() => Host.Invoke(() => Model.TripDisplayEntries.All(e => e.TripId != "R1001" && e.TripId != "R1002")), "the returns gone from the list");
		}

		[Fact]
		public void FutileReasonWithdrawsOrKeepsTheStock()
		{
			var Model = Open<ReturnsViewModel>("LanvariaReturns");
			// Each reason leads to its own status: No Stock To Collect withdraws the return and
			// Stock Not Ready marks it futile; either way the reason is recorded and the return
			// leaves the list.
			foreach (var (Location, TripId, Reason, Status) in new[] { ("LAN-LOC-2", "R2001", "No Stock To Collect", STATUS.WITHDRAWN), ("LAN-LOC-3", "R3001", "Stock Not Ready", STATUS.FUTILE) })
			{
				var Items = PickUp(Model, Location, TripId);
				Host.Invoke(() => Items.Futile.Execute(null));
				var Futile = ModelOf<FutileReasonsViewModel>();
				Host.Invoke(() => Futile.Reason = Reason);
				TestServer.Until(() => Host.Invoke(() => Futile.Ok.CanExecute(null)), "Ok enabled");
				Host.Invoke(() => Futile.Ok.Execute(null));
				TestServer.Until(() => OnServer(TripId).Status1 == Status, Status.ToString());
				Assert.Equal(Reason, TestServer.Server.Read(s => s.Futiles.Last(f => f.Futile.T.Contains(TripId)).Futile.R));
				TestServer.Until(() => Host.Invoke(() => Model.TripDisplayEntries.All(e => e.TripId != TripId)), TripId + " gone from the list");
			}
		}

		[Fact]
		public void DriverClaimsSatchelsIntoACageWithSignature()
		{
			var Model = Open<DriverClaimsViewModel>("LanvariaClaims");
			// This device fix is what the claim records as its latitude below.
			Shell.Fix(-37.84, 144.93);
			Host.Invoke(() => Model.Barcode = "CAGE-01");
			Host.Invoke(() => Model.Cancel.Execute(null));
			// Answer 1 to the cancel question keeps the cage: ScanningCage stays false and the
			// next scan is taken as a satchel.
			Alert("CancelQuestion", 1);
			Assert.False(Host.Invoke(() => Model.ScanningCage));

			Host.Invoke(() => Model.Barcode = "AUDR0002");
			TestServer.Until(() => Host.Invoke(() => Model.Satchels.Count == 1 && Model.NextButtonVisible), "the looked-up satchel");
			// A second scan of the same satchel is refused, and neither BOX-1 nor the unknown
			// AUDR9999 is taken as a satchel, so the count stays 1.
			Host.Invoke(() => Model.Barcode = "AUDR0002");
			Alert("LanvariaAlreadyScanned");
			foreach (var Code in new[] { "BOX-1", "AUDR9999" })
			{
				Host.Invoke(() => Model.Barcode = Code);
				Alert("LanvariaNotSatchel");
			}
			Assert.Equal(1, Host.Invoke(() => Model.Satchels.Count));

			Host.Invoke(() => Model.Next.Execute(null));
			Host.Invoke(() => Model.Sign.Execute(null));
			// Opening the signature turns the app's orientation to landscape.
			Assert.Equal(Globals.Orientation.ORIENTATION.LANDSCAPE, Globals.Orientation.LayoutDirection);
			Host.Invoke(() => Shell.Find<Signature>().OnOk(new SignatureResult { Points = "0:1:1,1:8:3", Width = 12, Height = 5 }));
			Host.Invoke(() => Model.Pop = "Jo Park");
			TestServer.Until(() => Host.Invoke(() => Model.Complete.CanExecute(null)), "Complete enabled");
			Host.Invoke(() => Model.Complete.Execute(null));

			TestServer.Until(() => OnServer("AUDR0002").Status1 == STATUS.Delivery, "the claimed satchel");
			// The cage claim on the server holds the cage, the name, the signature's points as
			// given and the fix's latitude.
			var Claim = (Protocol.Data._Customers.Lanvaria.ClaimSatchels)TestServer.Server.Read(s => s.CageClaims.Last(c => c.Claim.T.Contains("AUDR0002")).Claim);
			Assert.Equal("CAGE-01", Claim.C);
			Assert.Equal("Jo Park", Claim.Po);
			Assert.Equal("0:1:1,1:8:3", Claim.S.P);
			Assert.Equal(-37.84, Claim.La);

			// The next claim starts without the last one's name and signature.
			Host.Invoke(() => Model.Barcode = "CAGE-02");
			TestServer.Until(() => Host.Invoke(() => !Model.ScanningCage), "the second cage");
			Host.Invoke(() => Model.Barcode = "AUDR0002");
			TestServer.Until(() => Host.Invoke(() => Model.Satchels.Count == 1 && Model.NextButtonVisible), "the satchel of the second claim");
			Host.Invoke(() => Model.Next.Execute(null));
			var View = Shell.Find<DriverClaims>();
			// On the second claim the name entry, found by its placeholder, must be empty and
			// Complete must stay disabled.
			Assert.Equal("", Host.Invoke(() => View.Descendants().OfType<Entry>().Single(e => e.Placeholder == Globals.Resources.GetStringResource("DetailsPop")).Text));
			TestServer.Until(() => !Host.Invoke(() => View.Descendants().OfType<Button>().Single(b => b.Text == Globals.Resources.GetStringResource("Complete")).IsEnabled), "Complete disabled");
		}

		[Fact]
		public void KioskClaimsShipmentsAndVerifiesASatchel()
		{
			var Kiosk = Open<KioskViewModel>("LanvariaKiosk");
			Host.Invoke(() => Kiosk.Claim.Execute(null));
			var Claim = ModelOf<ClaimViewModel>();
			var BadScans = 0;
			var Sound = Globals.Sounds.PlayBadScanSound;
			// Swaps the bad-scan sound for a counter and restores it in finally, so the shared
			// hook is back even if an assert fails.
			Globals.Sounds.PlayBadScanSound = () => BadScans++;
			try
			{
				Host.Invoke(() => Claim.Barcode = "CAGE-02");
				TestServer.Until(() => Host.Invoke(() => Claim.Cage == "CAGE-02" && Claim.NotScanningCage), "the cage");
				Host.Invoke(() => Claim.Barcode = "SH5001");
				TestServer.Until(() => Host.Invoke(() => Claim.OTrips.Count == 1), "the looked-up shipment");
				Host.Invoke(() => Claim.Barcode = "SH9999");
				Alert("LanvariaShipmentNotFound");
				// Only the unknown shipment plays the bad-scan sound.
				Assert.Equal(1, BadScans);
			}
			finally
			{
				Globals.Sounds.PlayBadScanSound = Sound;
			}
			Host.Invoke(() => Claim.Complete.Execute(null));
			TestServer.Until(() => OnServer("SH5001").Status1 == STATUS.Delivery, "the claimed shipment");
			// The cage recorded for the shipment is the one scanned first.
			Assert.Equal("CAGE-02", TestServer.Server.Read(s => s.CageClaims.Last(c => c.Claim.T.Contains("SH5001")).Claim.C));
			Host.Invoke(() => Claim.Close.Execute(null));

			Host.Invoke(() => Kiosk.Verify.Execute(null));
			var Verify = ModelOf<VerifyViewModel>();
			// SAT-1 is not a satchel code and AUDR0003 gives the no-satchel alert, while AUDR0001
			// opens with its two items.
			Host.Invoke(() => Verify.Barcode = "SAT-1");
			Alert("LanvariaNotSatchel");
			Host.Invoke(() => Verify.Barcode = "AUDR0003");
			Alert("LanvariaNoSatchel");
			Host.Invoke(() => Verify.Barcode = "AUDR0001");
			TestServer.Until(() => Host.Invoke(() => Verify.ScanningItems && Verify.Items.Count == 2), "the satchel's items");
			// RET-9001 twice and RET-9002 once bring every item's Balance to zero.
			foreach (var Code in new[] { "RET-9001", "RET-9001", "RET-9002" })
			{
				Host.Invoke(() => Verify.Barcode = Code);
				TestServer.Until(() => Host.Invoke(() => Verify.Barcode == ""), "the scan of " + Code);
			}
			TestServer.Until(() => Host.Invoke(() => Verify.Items.All(i => i.Balance == 0)), "the scanned items");
			Host.Invoke(() => Verify.Complete.Execute(null));
			TestServer.Until(() => OnServer("AUDR0001").Status1 == STATUS.VERIFIED, "the verified satchel");
			// The verify result comes as a prompt, so the test waits for one before reading its
			// title.
			TestServer.Until(() => Host.Prompts.Count > 0, "the verify alert");
			Assert.Equal(Globals.Resources.GetStringResource("LanvariaVerifyOk"), Host.Prompts[0].Title);
			Host.Answer(0);
			Host.Invoke(() => Verify.Close.Execute(null));

			Host.Invoke(() => Kiosk.Exit.Execute(null));
			Assert.Contains("sign out", Shell.NextAlert());
			Host.Answer(1);
		}

		[Fact]
		public void DriverClaimsTakeNoBlankSignature()
		{
			var Model = Open<DriverClaimsViewModel>("LanvariaClaims");
			Host.Invoke(() => Model.Barcode = "CAGE-01");
			Host.Invoke(() => Model.Barcode = "AUDR0003");
			TestServer.Until(() => Host.Invoke(() => Model.Satchels.Count == 1 && Model.NextButtonVisible), "the looked-up satchel");
			Host.Invoke(() => Model.Next.Execute(null));
			Host.Invoke(() => Model.Sign.Execute(null));
			Host.Invoke(() => Model.Pop = "Jo Park");
			var Ok = Host.Invoke(() => Shell.Find<Signature>().Descendants().OfType<Button>().First(b => b.Text == Globals.Resources.GetStringResource("Ok")));
			// Ok with an empty signature pad must not let Complete run, even after 500 ms.
			Host.Invoke(() => ((IButtonController)Ok).SendClicked());
			System.Threading.Thread.Sleep(500);
			Assert.False(Host.Invoke(() => Model.Complete.CanExecute(null)));
			Host.Invoke(() => Shell.Find<SignaturePad.Forms.SignaturePadView>().Strokes = new[] { new[] { new Point(10, 10), new Point(20, 20), new Point(30, 15) } });
			Host.Invoke(() => ((IButtonController)Ok).SendClicked());
			TestServer.Until(() => Host.Invoke(() => Model.Complete.CanExecute(null)), "Complete enabled");
		}
	}
}
