/*
 * Shell starts the Android app once, in its static constructor, on the host loop with the test
 * server already running, and gives the tests helpers to sign in, find views in the loaded
 * program, feed GPS fixes and read alerts. ShellTests use it to check sign-in outcomes, program
 * loading from the menu, saved sort and filter, the online indicator, crash reports, position
 * tracking, updates and the open menu's look. The app and server are shared by every test, so
 * tests that change shared state, such as TestServer.Fault, MainPageViewModel.Instance, sort and
 * filter, the open menu or a client flag, put it back, often in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AndroidHost;
using DraviZa.Modifications;
using DraviZa.Views;
using DraviZa.Views._Standard.Menu;
using Utils;
using Xamarin.Forms;
using Xunit;

namespace DraviZa.Tests
{
	/// <summary>
	/// The app started on the host stand-in's main thread, against the server replacement.
	/// </summary>
	public static class Shell
	{
		/// <summary>
		/// Set once the main activity has started and the permissions are granted.
		/// </summary>
		public static readonly App App;

		/// <summary>
		/// Starts the main activity as the host does, and allows each permission it asks for.
		/// </summary>
		static Shell()
		{
			// Reading EndPoint runs TestServer's static constructor, so the servers are up and the
			// endpoint variables are set before the app is launched.
			_ = TestServer.EndPoint;
			Host.StartLoop();
			Phone.Launch(typeof(DraviZa.Droid.MainActivity));
			TestServer.Until(() =>
			{
				// A person takes a moment to answer: the app looks every second whether it was paused.
				System.Threading.Thread.Sleep(1500);
				// Each round answers the pending prompt with its first choice, until fine location
				// is granted or 30 seconds pass.
				Host.Answer(0);
				return Phone.IsGranted(Android.Manifest.Permission.AccessFineLocation);
			}, "the permissions", 30);
			App = (App)Host.Invoke(() => Application.Current);
		}

		public static MainPageViewModel MainModel => MainPageViewModel.Instance;

		/// <summary>
		/// The view currently in the load area, which choosing a program replaces.
		/// </summary>
		public static View Program => Host.Invoke(() => Applications.LoadArea.Content);

		/// <summary>
		/// Signs in through a SignIn screen and returns its view model.
		/// </summary>
		public static SignInViewModel SignIn(string account, string password = "secret", string user = "driver")
		{
			// A fresh SignIn view is built on the host thread and only its view model is used;
			// OnLine is set because login stays off without it.
			var Model = Host.Invoke(() =>
			{
				var M = (SignInViewModel)new SignIn().BindingContext;
				M.OnLine = true;
				M.Account = account;
				M.UserName = user;
				M.Password = password;
				return M;
			});
			// The login task is started on the host thread but waited for on the test thread,
			// leaving the host thread free for the login's own work.
			Host.Invoke(() => Model.Execute_Login()).Wait();
			return Model;
		}

		/// <summary>
		/// The first view of the type in the program on screen.
		/// </summary>
		public static T Find<T>() where T : Element => Host.Invoke(() => Applications.LoadArea.Descendants().OfType<T>().FirstOrDefault());

		/// <summary>
		/// A fix from the GPS device, once it has reached Globals.Gps. The app repeats the device's
		/// last fix on a timer, so a position set straight into Globals.Gps does not last.
		/// </summary>
		public static void Fix(double latitude, double longitude)
		{
			// The fix goes through the host's gps command and is formatted invariantly, so a
			// culture with a decimal comma cannot change the command text.
			AndroidHost.Screen.Execute(FormattableString.Invariant($"gps {latitude} {longitude}"));
			TestServer.Until(() => Globals.Gps.CurrentGpsPoint.Latitude == latitude && Globals.Gps.CurrentGpsPoint.Longitude == longitude, "the GPS fix");
		}

		public static string NextAlert()
		{
			// Waits up to 10 seconds for a prompt and returns the first one's text without
			// removing it.
			TestServer.Until(() => Host.Prompts.Count > 0, "an alert");
			// The lock guards the prompt list that the host thread also changes.
			lock (Host.Prompts)
				return Host.Prompts[0].Message;
		}
	}

	public class ShellTests
	{
		[Fact]
		public void RightPasswordShowsMenuNameAndDefaultProgram()
		{
			// With no saved last program, sign-in falls back to the menu's default program.
			Host.Invoke(() => new SaveSettingsViewModel().LastProgram = "");
			Shell.SignIn("Standard");
			Assert.True(Shell.MainModel.MenuVisible);
			Assert.Equal("Driver", Shell.MainModel.DriverName);
			TestServer.Until(() => Shell.Program is DraviZa.Views._Standard.Deliveries.Loader, "the Standard menu's default program");
			Assert.Equal("Standard", Users.CarrierId);
			Assert.True(Globals.Preferences.AllowManualBarcode);
		}

		[Fact]
		public void WrongPasswordGivesInvalidSignInAlert()
		{
			// The alert is answered so it is not the first prompt that a later test reads.
			Shell.SignIn("Standard", "wrong");
			Assert.Equal(Globals.Resources.GetStringResource("InvalidSignIn"), Shell.NextAlert());
			Host.Answer(0);
		}

		[Fact]
		public void ClockErrorGivesTimeAlert()
		{
			// Fault answers the Login action itself with 200 and the JSON string TimeError, which
			// the app turns into the TimeError alert; it is reset in finally whatever the sign-in
			// does.
			TestServer.Fault = action => action == "Login" ? (200, "\"TimeError\"") : null;
			try
			{
				Shell.SignIn("Standard");
			}
			finally
			{
				TestServer.Fault = _ => null;
			}
			Assert.Equal(Globals.Resources.GetStringResource("TimeError"), Shell.NextAlert());
			Host.Answer(0);
		}

		[Fact]
		public void LoginNeedsAllFieldsAndTheServer()
		{
			// Touching Shell.App runs Shell's static constructor, so the app is up before a SignIn
			// view is built.
			_ = Shell.App;
			var View = Host.Invoke(() => new SignIn());
			var Model = (SignInViewModel)View.BindingContext;
			bool Enabled() => Host.Invoke(() => View.Descendants().OfType<Button>().Single().IsEnabled);
			Assert.False(Enabled());
			Host.Invoke(() =>
			{
				Model.Account = "Standard";
				Model.UserName = "driver";
				Model.Password = "";
				Model.OnLine = true;
			});
			Assert.False(Enabled());
			Host.Invoke(() => Model.Password = "secret");
			Assert.True(Enabled());
			// A ping event carrying false turns the button off even with every field filled.
			Host.Invoke(() => Globals.Service.OnPingEvent.Raise(this, false));
			Assert.False(Enabled());
		}

		/// <summary>
		/// An empty view, used only to show that the chosen program's type is the one loaded.
		/// </summary>
		private class TestProgram : ContentView
		{
		}

		[Fact]
		public void MenuChoiceLoadsProgramAndRemembersIt()
		{
			Shell.SignIn("Standard");
			Host.Invoke(() =>
			{
				// The program table is copied before Test is added, so the user's programs stay;
				// choosing the Test entry then loads TestProgram and saves Test as the last
				// program.
				var Table = new Dictionary<string, Applications.Program>(Users.Programs);
				Table.Add("Test", new Applications.Program { PageType = typeof(TestProgram) });
				Applications.Programs = Table;
				Shell.MainModel.SelectItemMenuEntry = Shell.MainModel.MenuItemsSource.Single(e => e.Id == "Test");
			});
			TestServer.Until(() => Shell.Program is TestProgram, "the chosen program");
			TestServer.Until(() => new SaveSettingsViewModel().LastProgram == "Test", "the last program saved");
		}

		[Fact]
		public void SortAndFilterAreSavedAndAnnounced()
		{
			var Changes = new List<(MainPageViewModel.VISIBILITY, MainPageViewModel.SORT, MainPageViewModel.SORT)>();
			EventHandler<(MainPageViewModel.VISIBILITY, MainPageViewModel.SORT, MainPageViewModel.SORT)> OnChange = (_, c) => Changes.Add(c);
			Shell.MainModel.OnSortFilterChange += OnChange;
			// The other tests' lists need the visibility and sort put back.
			var (Visibility, PrimarySort) = Host.Invoke(() => (Shell.MainModel.Visibility, Shell.MainModel.PrimarySort));
			Host.Invoke(() =>
			{
				// The ints set here come back as enums in the announcement, expected to end with
				// STATUS for the other sort.
				Shell.MainModel.Visibility = (int)MainPageViewModel.VISIBILITY.DELIVERIES;
				Shell.MainModel.PrimarySort = (int)MainPageViewModel.SORT.COMPANY;
			});
			TestServer.Until(() => Changes.LastOrDefault() == (MainPageViewModel.VISIBILITY.DELIVERIES, MainPageViewModel.SORT.COMPANY, MainPageViewModel.SORT.STATUS), "the announced change");
			// Reads the settings file named after the view model's full type name and decrypts it.
			string Saved() => Encryption.Decrypt(File.ReadAllText(Path.Combine(XamlViewModel.Xamarin.ViewModelBase.SettingsFolder, typeof(MainPageViewModel).FullName!)));
			// The file may be missing or half written while polled, so any failure counts as not
			// yet; 2 and 4 are how DELIVERIES and COMPANY are expected to be saved.
			TestServer.Until(() =>
			{
				try
				{
					return Saved().Contains("\"Visibility\":2") && Saved().Contains("\"PrimarySort\":4");
				}
				catch
				{
					return false;
				}
			}, "the saved settings");
			// Unsubscribes before the old values are restored, so the restore is not recorded.
			Shell.MainModel.OnSortFilterChange -= OnChange;
			Host.Invoke(() =>
			{
				Shell.MainModel.Visibility = Visibility;
				Shell.MainModel.PrimarySort = PrimarySort;
			});
		}

		[Fact]
		public async Task OnlineIconsFollowThePing()
		{
			_ = Shell.App;
			await Shell.MainModel.DoPing();
			TestServer.Until(() => Shell.MainModel.OnLine && !Shell.MainModel.OffLine, "online");
			// Answering Ping with 503 makes the next ping show offline; Fault is reset in finally.
			TestServer.Fault = action => action == "Ping" ? (503, "") : null;
			try
			{
				await Shell.MainModel.DoPing();
				TestServer.Until(() => !Shell.MainModel.OnLine && Shell.MainModel.OffLine, "offline");
			}
			finally
			{
				TestServer.Fault = _ => null;
			}
		}

		[Fact]
		public void CancellingSignOutStays()
		{
			_ = Shell.App;
			Host.Invoke(() => Shell.MainModel.SignOut.Execute(null));
			Assert.Equal(Globals.Resources.GetStringResource("SignOutQuestion"), Shell.NextAlert());
			// Answer 1 declines the sign-out, so the main page must remain.
			Host.Answer(1);
			Assert.NotNull(Host.Invoke(() => Shell.App.MainPage));
		}

		[Fact]
		public void UnhandledExceptionSendsCrashReport()
		{
			_ = Shell.App;
			Host.Invoke(() => Users.UserName = "crasher");
			// The task's exception is never observed; forcing a collection and waiting for
			// finalizers lets the runtime raise it as unobserved, and the app reports it with the
			// user name set just before.
			MakeUnobservedException();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			TestServer.Until(() => TestServer.Server.CrashReports.Any(r => r.User == "crasher" && r.CrashData.Contains("lost task")), "the crash report");
		}

		private static void MakeUnobservedException() => Task.Run(() => throw new InvalidOperationException("lost task")).ContinueWith(_ => { }).Wait();

		[Fact]
		public void PositionsGoToTheServerAfterSignIn()
		{
			Shell.SignIn("Priority");
			// Positions are stored under carrier and driver; only the latitude is checked on the
			// server.
			Shell.Fix(-37.81, 144.96);
			TestServer.Until(() => TestServer.Server.Tracks.TryGetValue(("Priority", "driver"), out var Track) && Track.Any(p => p.Latitude == -37.81), "the position on the server");
		}

		[Fact]
		public void NewerVersionShowsUpdateAndInstallsIt()
		{
			// A new model becomes MainPageViewModel.Instance; the main page's own is put back after.
			var Main = MainPageViewModel.Instance;
			var Model = Host.Invoke(() => new MainPageViewModel());
			try
			{
				Shell.SignIn("Lanvaria");
				TestServer.Until(() => Model.UpdateAvailable, "the Update button");
				var Downloads = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
				// The package must already be in Downloads, byte for byte the same as the one in
				// the update server's channel folder.
				Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Channels/lanvaria/App/com.welritra.DraviZa.apk")), File.ReadAllBytes(Path.Combine(Downloads, "com.welritra.DraviZa.apk")));
				Host.Invoke(() => Model.RunInstall.Execute(null));
				// The install request shows in the rendered host screen as an INSTALL_PACKAGE line
				// carrying the file provider URI of the downloaded package.
				Assert.Contains("INSTALL_PACKAGE content://com.idsapp.fileprovider" + Downloads + "/com.welritra.DraviZa.apk", AndroidHost.Screen.Render());
			}
			finally
			{
				// Instance is put back through reflection, so later tests use the main page's own
				// model.
				typeof(MainPageViewModel).GetProperty(nameof(MainPageViewModel.Instance)).SetValue(null, Main);
			}
		}

		[Fact]
		public void OpenMenuIsShownOpaque()
		{
			Shell.SignIn("Standard");
			// The menu is the one list view in MainPage whose items are menu entries.
			var Menu = Host.Invoke(() => MainPage.Instance.Descendants().OfType<ListView>().Single(l => l.ItemsSource is IEnumerable<Applications.MenuEntry>));
			// The menu list and every element it sits in: what the user sees of it.
			List<VisualElement> Chain() => AncestorsOf(Menu).Prepend(Menu).ToList();
			Host.Invoke(() => Shell.MainModel.IsMenuOpen = true);
			try
			{
				TestServer.Until(() => Host.Invoke(() => Chain().All(e => e.IsVisible)), "the open menu");
				// The product of the opacities of the list and all its ancestors must be 1, so no
				// element it sits in is even partly transparent.
				Assert.Equal(1.0, Host.Invoke(() => Chain().Aggregate(1.0, (o, e) => o * e.Opacity)));
			}
			finally
			{
				Host.Invoke(() => Shell.MainModel.IsMenuOpen = false);
			}
		}

		private static IEnumerable<VisualElement> AncestorsOf(Element element)
		{
			// Walks up the Parent links and yields only visual elements.
			for (var e = element.Parent; e != null; e = e.Parent)
				if (e is VisualElement V)
					yield return V;
		}

		[Fact]
		public void ServerDownDuringSignInAlertsAndAllowsRetry()
		{
			_ = Shell.App;
			var View = Host.Invoke(() => new SignIn());
			var Model = (SignInViewModel)View.BindingContext;
			Host.Invoke(() =>
			{
				Model.Account = "Standard";
				Model.UserName = "driver";
				Model.Password = "secret";
				Model.OnLine = true;
			});
			// With RethrowCommunicationsException on, the 503 from Login reaches the sign-in as an
			// exception; the result must still be the InvalidSignIn alert, with the button enabled
			// again for a retry.
			Pelrimex.IdsClient.RethrowCommunicationsException = true;
			TestServer.Fault = action => action == "Login" ? (503, "") : null;
			try
			{
				Host.Invoke(() => Model.Execute_Login()).Wait();
			}
			finally
			{
				TestServer.Fault = _ => null;
				Pelrimex.IdsClient.RethrowCommunicationsException = false;
			}
			Assert.Equal(Globals.Resources.GetStringResource("InvalidSignIn"), Shell.NextAlert());
			Host.Answer(0);
			Assert.True(Host.Invoke(() => View.Descendants().OfType<Button>().Single().IsEnabled));
		}
	}
}
