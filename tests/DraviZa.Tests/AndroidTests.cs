/*
 * Tests the Android head in two ways. Launcher runs Launcher.dll as its own dotnet process, which
 * is pointed at the test server and given a new empty data folder, and talks to it over redirected
 * standard input and output: each command it writes gives back the screen text up to the next
 * prompt. The other tests work inside the test process on the shared Shell.App. They feed
 * AndroidHost.Screen commands and check Globals, the activity and the test server, and several of
 * them set shared settings or handlers back at their end.
 */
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
		/// The start command on a fresh device, driven a command at a time: each command gives the
		/// screen that follows it.
		/// </summary>
		public sealed class Launcher : IDisposable
		{
			private readonly Process Process;
			/// <summary>
			/// The text that the last Read gave; the constructor fills it with the start screen and
			/// each Do replaces it.
			/// </summary>
			public string Screen { get; private set; }

			public Launcher()
			{
				var Start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Launcher.dll"))
				{
					RedirectStandardInput = true,
					RedirectStandardOutput = true
				};
				Start.Environment["IDS_END_POINT"] = TestServer.EndPoint;
				// On Linux .NET takes the local application data folder from XDG_DATA_HOME, so a
				// new temporary folder here makes each Launcher start with no saved data.
				Start.Environment["XDG_DATA_HOME"] = Directory.CreateTempSubdirectory().FullName;
				Process = Process.Start(Start);
				Read();
			}

			/// <summary>
			/// Reads up to the next prompt, or to the end when the launcher stops.
			/// </summary>
			private string Read()
			{
				var Text = new System.Text.StringBuilder();
				int c;
				// Reads one character at a time and stops right after the prompt "\n> " or when
				// Read gives -1 at the end of the stream, so a launcher that exits still returns
				// its last text.
				while (!Text.ToString().EndsWith("\n> ") && (c = Process.StandardOutput.Read()) >= 0)
					Text.Append((char)c);
				return Screen = Text.ToString();
			}

			public string Do(string command)
			{
				Process.StandardInput.WriteLine(command);
				return Read();
			}

			/// <summary>
			/// The number of the first line of the screen that holds the text.
			/// </summary>
			public string Number(string text) => Screen.Split('\n').First(l => l.Contains(text)).Split('.')[0];

			/// <summary>
			/// True once the process has exited, waiting up to 10 s; each read waits again rather
			/// than keeping the result.
			/// </summary>
			public bool Ended => Process.WaitForExit(10000);

			/// <summary>
			/// Allows the permissions and signs in as the carrier's driver, waiting up to 10 s for the menu.
			/// </summary>
			public void SignIn(string carrier)
			{
				// One answer, a wait and four more answers accept the five permission prompts, in
				// the order that StartAsksPermissionsAndShowsSignIn checks.
				Do("answer 1");
				Do("wait 2");
				for (var i = 0; i < 4; i++)
					Do("answer 1");
				// These are fixed line numbers on the sign-in screen, so they move with its
				// layout.
				Do("type 4 " + carrier);
				Do("type 6 driver");
				Do("type 8 secret");
				Do("tap 9");
				// The sign-in answer comes from the server, so the menu may take a moment.
				for (var i = 0; i < 10 && !Screen.Contains("1. Driver"); i++)
					Do("wait");
			}

			public void Dispose()
			{
				if (!Process.HasExited)
					Process.Kill();
				Process.Dispose();
			}
		}

		[Fact]
		public void StartAsksPermissionsAndShowsSignIn()
		{
			using var Launcher = new Launcher();
			var Asked = new[] { "REQUEST_IGNORE_BATTERY_OPTIMIZATIONS", "install unknown apps", "CAMERA", "WRITE_EXTERNAL_STORAGE", "ACCESS_FINE_LOCATION" };
			var Screens = Launcher.Screen + Launcher.Do("answer 1") + Launcher.Do("wait 2");
			for (var i = 0; i < 4; i++)
				Screens += Launcher.Do("answer 1");
			// Sorting the names by where each first appears in the collected text gives back Asked
			// only if they were shown in that order; a name never shown gets -1 and sorts first,
			// so it fails the check unless it is the first name.
			Assert.Equal(Asked, Asked.OrderBy(a => Screens.IndexOf(a, StringComparison.Ordinal)));
			Assert.Contains("<Sign In>", Launcher.Screen);
			Assert.DoesNotContain("**", Launcher.Screen);
		}

		[Fact]
		public void DeniedPermissionEndsTheActivity()
		{
			using var Launcher = new Launcher();
			// Answering 2 to the first prompt denies the battery permission; the notice that
			// follows must be answered before the activity finishes and the process exits.
			Assert.Contains("Cannot continue: Unable to continue without Disable Battery Optimisation permission.", Launcher.Do("answer 2"));
			Assert.Contains("(activity finished)", Launcher.Do("answer 1"));
			Assert.True(Launcher.Ended);
		}

		[Fact]
		public void SignInAndSignOutFromTheStart()
		{
			using var Launcher = new Launcher();
			Launcher.SignIn("Standard");
			Assert.Contains("1. Driver", Launcher.Screen);
			Launcher.Do("tap " + Launcher.Number("<menu>"));
			Assert.Contains("Do you want to sign out?", Launcher.Do("tap " + Launcher.Number("<Sign Out>")));
			Launcher.Do("answer 1");
			Assert.True(Launcher.Ended);
		}

		[Fact]
		public void GpsFixReachesTheAppTheServerAndTheHeader()
		{
			Shell.SignIn("Standard");
			Host.Invoke(() => Shell.MainModel.DebugServer = true);
			// The gps command gives the device one fix, which must then show up in Globals.Gps, in
			// the server's track for the Standard driver and in the header.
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
			// Two Backs in a row give one call, because the second, sent right after the first, is
			// not passed on; after the 1.5 s sleep below a Back counts again, raising Backs to 2.
			AndroidHost.Screen.Execute("key Back");
			// L1 and R1 arrive as the buttons F8 and F9, while ab arrives as the two keys a and b.
			AndroidHost.Screen.Execute("key L1");
			AndroidHost.Screen.Execute("key R1");
			AndroidHost.Screen.Execute("key ab");
			Assert.Equal(1, Backs);
			Assert.Equal("F8F9", Buttons);
			Assert.Equal("ab", Keys);
			System.Threading.Thread.Sleep(1500);
			AndroidHost.Screen.Execute("key Back");
			Assert.Equal(2, Backs);
			Globals.Keyboard.OnButtonPress -= OnButton;
			Globals.Keyboard.OnKeyPress -= OnKey;
		}

		[Fact]
		public void OrientationReachesTheActivity()
		{
			_ = Shell.App;
			// The app's orientation must reach the activity's RequestedOrientation; portrait is
			// set back for the tests that follow.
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
			// A name that climbs out of Downloads is refused with ArgumentException, and nothing
			// is written above that folder.
			Assert.Throws<ArgumentException>(() => Globals.Updates.OnSaveUpdate("../outside.apk", 2102, new byte[] { 4 }));
			Assert.False(File.Exists(Path.Combine(Downloads, "..", "outside.apk")));
			Globals.Updates.OnRunUpdate("update.apk");
			// Running the update starts an install intent whose content URI is the file provider's
			// authority followed by the file's absolute path.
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

		[Fact]
		public void DestroyedServiceRepeatsNoOlderFix()
		{
			_ = Shell.App;
			var Service = new IdsDroidService();
			var Intent = new Android.Content.Intent(Android.App.Application.Context, typeof(IdsDroidService));
			// The activity's connection and its OnConnected both start the service.
			Host.Invoke(() => Service.OnStartCommand(Intent, Android.App.StartCommandFlags.None, 1));
			Host.Invoke(() => Service.OnStartCommand(Intent, Android.App.StartCommandFlags.None, 2));
			// The service's provider asks the device for fixes from a task.
			System.Threading.Thread.Sleep(1000);
			Shell.Fix(-12.46, 130.84);
			Host.Invoke(() => Service.OnDestroy());
			System.Threading.Thread.Sleep(2000);
			var Points = new System.Collections.Concurrent.ConcurrentQueue<Protocol.Data.GpsPoint>();
			EventHandler<Protocol.Data.GpsPoint> OnPosition = (_, p) => Points.Enqueue(p);
			Globals.Gps.OnPositionChanged += OnPosition;
			// The time of the newer fix; the checks below split the points heard at 20 s after it.
			var Fixed = DateTimeOffset.Now;
			Shell.Fix(-31.95, 115.86);
			// Only the app's own provider hears the newer fix, and repeats it after 30 s; the destroyed service's would have repeated the older one 2 s before.
			TestServer.Until(() => Points.Any(p => p.Latitude == -31.95 && p.LocalDateTime > Fixed.AddSeconds(20)), "the newer fix repeated", 40);
			Globals.Gps.OnPositionChanged -= OnPosition;
			// No point of the older fix may turn up, and only one point may come before the 20 s
			// mark, so no repeat arrives early.
			Assert.DoesNotContain(Points, p => p.Latitude == -12.46);
			Assert.Single(Points, p => p.LocalDateTime < Fixed.AddSeconds(20));
		}
	}
}
