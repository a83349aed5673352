/*
 * Checks that the third-party camera scanner switch is offered only to the carrier here that
 * allows it. On the claims screen, turning it on brings up the licence-refused alert and a camera
 * scanner that claims nothing, while turning it off brings back the default scanner, which does
 * claim.
 */
using System.Linq;
using AndroidHost;
using DraviZa.Views._Standard.Claims;
using Xamarin.Forms;
using Xunit;

namespace DraviZa.Tests
{
	public class CameraScannerTests
	{
		[Fact]
		public void OnlyAllowedCarriersSeeTheSwitch()
		{
			Shell.SignIn("Standard");
			TestServer.Until(() => !Shell.MainModel.AllowThirdPartyScanner, "no switch for Standard");
			Shell.SignIn("StandardFence");
			TestServer.Until(() => Shell.MainModel.AllowThirdPartyScanner, "the switch for StandardFence");
		}

		[Fact]
		public void CameraScannerIsRefusedItsLicenceAndTheStandardOneComesBack()
		{
			Shell.SignIn("StandardFence");
			Host.Invoke(() => Applications.RunProgram("Claims"));
			TestServer.Until(() => Shell.Find<Claims>() != null, "the claims screen");
			var Model = Host.Invoke(() => (ClaimsViewModel)Shell.Find<Claims>().Descendants().First(e => e.BindingContext is ClaimsViewModel).BindingContext);
			Host.Invoke(() => Shell.MainModel.UseThirdPartyScanner = true);
			TestServer.Until(() => Shell.Find<DraviZa.Controls.Dynamsoft.DynamsoftBarcodeScanner>() != null, "the camera scanner on the screen");
			Assert.Contains("refused", Shell.NextAlert());
			Host.Answer(0);
			AndroidHost.Screen.Render();
			AndroidHost.Screen.Execute("key S1002");
			System.Threading.Thread.Sleep(800);
			// The same key command that claims a trip with the default scanner gives none while
			// the refused camera scanner is shown.
			Assert.Equal(0, Host.Invoke(() => Model.ClaimedTrips.Count));

			Host.Invoke(() => Shell.MainModel.UseThirdPartyScanner = false);
			TestServer.Until(() => Shell.Find<DraviZa.Controls.Default.BarcodeScanner>() != null, "the standard scanner again");
			AndroidHost.Screen.Render();
			AndroidHost.Screen.Execute("key S1002");
			TestServer.Until(() => Host.Invoke(() => Model.ClaimedTrips.Count == 1), "the scan");

			// Turning it on again must raise the refusal again; it is then turned off to leave the
			// shared setting as it was.
			Host.Invoke(() => Shell.MainModel.UseThirdPartyScanner = true);
			Assert.Contains("refused", Shell.NextAlert());
			Host.Answer(0);
			Host.Invoke(() => Shell.MainModel.UseThirdPartyScanner = false);
		}
	}
}
