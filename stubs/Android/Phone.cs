// Stand-in for the Android device and system: the app's data folder, its permissions, services,
// system services and the activities it starts, as the text screen shows them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Views.InputMethods;

namespace AndroidHost
{
	public static class Phone
	{
		public const string PackageName = "com.welritra.DraviZa";

		/// <summary>
		/// The app's data folder.
		/// </summary>
		public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DraviZa");

		public static readonly PackageManager PackageManager = new PackageManager();
		public static readonly Android.Content.Res.Resources Resources = new Android.Content.Res.Resources();
		public static readonly LocationManager LocationManager = new LocationManager();
		public static readonly InputMethodManager InputMethodManager = new InputMethodManager();

		public static Activity Activity { get; private set; }

		/// <summary>
		/// What the system did since the screen was last shown.
		/// </summary>
		public static readonly List<string> Events = new List<string>();

		public static void Show(string text)
		{
			lock (Events)
				Events.Add(text);
		}

		private static string PermissionsFile => Path.Combine(DataFolder, "permissions");

		/// <summary>
		/// Permissions are kept once the user allowed them.
		/// </summary>
		public static bool IsGranted(string permission) => File.Exists(PermissionsFile) && File.ReadAllLines(PermissionsFile).Contains(permission);

		private static void Grant(IEnumerable<string> permissions)
		{
			Directory.CreateDirectory(DataFolder);
			File.AppendAllLines(PermissionsFile, permissions);
		}

		/// <summary>
		/// The user is asked; the activity hears the answer.
		/// </summary>
		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
			Host.Ask("Permission", $"Allow DraviZa: {string.Join(", ", permissions.Select(p => p.Split('.').Last()))}?", new[] { "Allow", "Deny" }, answer =>
			{
				if (answer == 0)
					Grant(permissions);
				activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => answer == 0 ? Permission.Granted : Permission.Denied).ToArray());
			});

		public static Java.Lang.Object GetSystemService(string name) => name switch
		{
			Context.LocationService => LocationManager,
			Context.InputMethodService => InputMethodManager,
			_ => null
		};

		private static readonly Dictionary<Type, Service> Services = new Dictionary<Type, Service>();
		private static int StartId;

		private static Service GetService(Intent intent, bool create)
		{
			lock (Services)
			{
				if (!Services.TryGetValue(intent.Component, out var Service) && create)
					Services[intent.Component] = Service = (Service)Activator.CreateInstance(intent.Component);
				return Service;
			}
		}

		public static ComponentName StartService(Intent intent)
		{
			var Service = GetService(intent, true);
			var Id = ++StartId;
			Host.Post(() => Service.OnStartCommand(intent, StartCommandFlags.None, Id));
			return new ComponentName(intent.Component.FullName);
		}

		public static bool StopService(Intent intent)
		{
			lock (Services)
				return Services.Remove(intent.Component);
		}

		public static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
		{
			var Service = GetService(intent, flags.HasFlag(Bind.AutoCreate));
			if (Service == null)
				return false;
			var Binder = Service.OnBind(intent);
			Host.Post(() => connection.OnServiceConnected(new ComponentName(intent.Component.FullName), Binder));
			return true;
		}

		/// <summary>
		/// The system's own screens ask their question here; other activities are shown as started.
		/// </summary>
		public static void StartActivity(Intent intent)
		{
			if (intent.Action == Android.Provider.Settings.ActionManageUnknownAppSources)
			{
				var Current = Activity;
				Host.Post(() => Current?.PerformPause());
				Host.Ask("Settings", "Allow DraviZa to install unknown apps?", new[] { "Allow", "Deny" }, answer =>
				{
					if (answer == 0)
						Grant(new[] { Android.Manifest.Permission.RequestInstallPackages });
					Current?.PerformResume();
				});
			}
			else
				Show($"started activity: {intent}");
		}

		/// <summary>
		/// Creates and starts the activity as Android does: OnCreate, then OnResume.
		/// </summary>
		public static void Launch(Type activityType) => Host.Post(() =>
		{
			Activity = (Activity)Activator.CreateInstance(activityType);
			Activity.PerformCreate();
			Activity.PerformResume();
		});

		public static void Finish(Activity activity)
		{
			Show("activity finished");
			Finished = true;
		}

		public static bool Finished { get; private set; }
	}
}
