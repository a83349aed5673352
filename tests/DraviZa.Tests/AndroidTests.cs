using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.Views;
using AndroidHost;
using Xamarin.Forms;
using Xunit;

namespace DraviZa.Tests
{
	public class AndroidTests
	{
		/// <summary>
		/// The start command with a fresh device: it runs the commands and gives what the screen showed.
		/// </summary>
		private static string Launch(params string[] commands)
		{
			var Start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Launcher.dll"))
			{
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			};
			Start.Environment["IDS_END_POINT"] = TestServer.EndPoint;
			Start.Environment["XDG_DATA_HOME"] = Directory.CreateTempSubdirectory().FullName;
			using var Launcher = Process.Start(Start);
			var Output = Launcher.StandardOutput.ReadToEndAsync();
			foreach (var Command in commands)
				Launcher.StandardInput.WriteLine(Command);
			Launcher.StandardInput.Close();
			Assert.True(Launcher.WaitForExit(120000));
			return Output.Result;
		}

		[Fact]
		public void StartAsksPermissionsAndShowsSignIn()
		{
			var Screen = Launch("answer 1", "wait 2", "answer 1", "answer 1", "answer 1", "answer 1", "quit");
			var Asked = new[] { "REQUEST_IGNORE_BATTERY_OPTIMIZATIONS", "install unknown apps", "CAMERA", "WRITE_EXTERNAL_STORAGE", "ACCESS_FINE_LOCATION" };
			Assert.Equal(Asked, Asked.OrderBy(a => Screen.IndexOf(a, StringComparison.Ordinal)));
			var Last = Screen.Split("> ")[^2];
			Assert.Contains("<Sign In>", Last);
			Assert.DoesNotContain("**", Last);
		}

		[Fact]
		public void DeniedPermissionEndsTheActivity()
		{
			var Screen = Launch("answer 2", "answer 1");
			Assert.Contains("Cannot continue: Unable to continue without Disable Battery Optimisation permission.", Screen);
			Assert.Contains("(activity finished)", Screen);
		}

		[Fact]
		public void SignInAndSignOutFromTheStart()
		{
			var Screen = Launch("answer 1", "wait 2", "answer 1", "answer 1", "answer 1", "answer 1",
			                    "type 4 Standard", "type 6 driver", "type 8 secret", "tap 9", "tap 3", "tap 12", "answer 1");
			Assert.Contains("1. Driver", Screen);
			Assert.Contains("Do you want to sign out?", Screen);
			Assert.DoesNotContain("(activity finished)", Screen);
		}

		[Fact]
		public void GpsFixReachesTheAppTheServerAndTheHeader()
		{
			Shell.SignIn("Standard");
			Host.Invoke(() => Shell.MainModel.DebugServer = true);
			AndroidHost.Screen.Execute("gps -33.87 151.21");
			TestServer.Until(() => Globals.Gps.CurrentGpsPoint.Latitude == -33.87, "the fix in Globals.Gps");
			TestServer.Until(() => TestServer.Server.Tracks.TryGetValue(("Standard", "driver"), out var Track) && Track.Any(p => p.Longitude == 151.21), "the fix on the server");
			TestServer.Until(() => Host.Invoke(() => Shell.MainModel.ShowGps && Shell.MainModel.Latitude == "-33.87"), "the position in the header");
			Host.Invoke(() => Shell.MainModel.DebugServer = false);
		}

		[Fact]
		public void KeysReachBackButtonAndKeyboard()
		{
			_ = Shell.App;
			var Backs = 0;
			Globals.BackButton.OnBackKey = () => Task.FromResult(++Backs);
			var Buttons = "";
			EventHandler<Globals.Keyboard.OnButtonPressData> OnButton = (_, e) => Buttons += e.Button;
			var Keys = "";
			EventHandler<Globals.Keyboard.OnKeyPressData> OnKey = (_, e) => Keys += e.Key;
			Globals.Keyboard.OnButtonPress += OnButton;
			Globals.Keyboard.OnKeyPress += OnKey;
			AndroidHost.Screen.Execute("key Back");
			AndroidHost.Screen.Execute("key Back");
			AndroidHost.Screen.Execute("key L1");
			AndroidHost.Screen.Execute("key R1");
			AndroidHost.Screen.Execute("key ab");
			Assert.Equal(1, Backs);
			Assert.Equal("F8F9", Buttons);
			Assert.Equal("ab", Keys);
			System.Threading.Thread.Sleep(700);
			AndroidHost.Screen.Execute("key Back");
			Assert.Equal(2, Backs);
			Globals.Keyboard.OnButtonPress -= OnButton;
			Globals.Keyboard.OnKeyPress -= OnKey;
		}

		[Fact]
		public void OrientationReachesTheActivity()
		{
			_ = Shell.App;
			Host.Invoke(() => Globals.Orientation.LayoutDirection = Globals.Orientation.ORIENTATION.LANDSCAPE);
			Assert.Equal(ScreenOrientation.Landscape, Phone.Activity.RequestedOrientation);
			Host.Invoke(() => Globals.Orientation.LayoutDirection = Globals.Orientation.ORIENTATION.PORTRAIT);
		}

		[Fact]
		public void UpdateIsSavedInDownloadsAndInstalled()
		{
			_ = Shell.App;
			var Downloads = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
			Globals.Updates.OnSaveUpdate("update.apk", 2102, new byte[] { 1, 2, 3 });
			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Downloads, "update.apk")));
			Globals.Updates.OnSaveUpdate("../outside.apk", 2102, new byte[] { 4 });
			Assert.False(File.Exists(Path.Combine(Downloads, "..", "outside.apk")));
			Globals.Updates.OnRunUpdate("update.apk");
			Assert.Contains($"started activity: android.intent.action.INSTALL_PACKAGE content://com.idsapp.fileprovider{Downloads}/update.apk application/vnd.android.package-archive", AndroidHost.Screen.Render());
		}

		[Fact]
		public void EntryThatShowsNoKeyboardKeepsItHidden()
		{
			_ = Shell.App;
			var Entry = new XamarinAndroidEntry.ExtendedEntry { Placeholder = "no keyboard", ShowVirtualKeyboardOnFocus = false };
			Host.Invoke(() => Applications.LoadArea.Content = new StackLayout { Children = { Entry } });
			Assert.NotNull(Xamarin.Forms.Platform.Android.Renderers.Of(Entry));
			var Line = AndroidHost.Screen.Render().Split('\n').First(l => l.Contains("no keyboard"));
			AndroidHost.Screen.Execute("tap " + Line.Split('.')[0]);
			Assert.DoesNotContain("(keyboard shown)", AndroidHost.Screen.Render());
		}
	}
}
