// Stand-in for the Android host: the main (UI) thread with its message loop, and the platform
// services that Xamarin.Forms needs to run without a renderer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
	public static class Host
	{
		private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
		private static Thread MainThread;

		public static bool IsMainThread => Thread.CurrentThread == MainThread;

		/// <summary>
		/// The alerts that the app shows and the user has not answered yet, oldest first.
		/// </summary>
		public static readonly List<AlertArguments> Alerts = new List<AlertArguments>();

		private class LoopContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => Host.Post(() => d(state));
			public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
		}

		/// <summary>
		/// Starts the main thread and makes Xamarin.Forms run on it; once only.
		/// </summary>
		public static void Start()
		{
			lock (Queue)
			{
				if (MainThread != null)
					return;
				MainThread = new Thread(() =>
				{
					SynchronizationContext.SetSynchronizationContext(new LoopContext());
					foreach (var Action in Queue.GetConsumingEnumerable())
						Action();
				}) { Name = "main", IsBackground = true };
				MainThread.Start();
			}
			// Loaded before DependencyService first looks for the services, as Forms.Init does.
			_ = typeof(Xamarin.Forms.Xaml.Extensions).Assembly;
			Device.PlatformServices = new PlatformServices();
			Device.Info = new Info();
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResources>();
			MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Host), Page.AlertSignalName, (_, alert) =>
			{
				lock (Alerts)
					Alerts.Add(alert);
			});
		}

		/// <summary>
		/// Shows the application's page, as the platform does when it loads the application.
		/// </summary>
		public static void Load(Application application) => Invoke(() => ((IVisualElementController)application.MainPage).IsPlatformEnabled = true);

		public static void Post(Action action) => Queue.Add(action);

		/// <summary>
		/// Runs the function on the main thread and waits for its result.
		/// </summary>
		public static T Invoke<T>(Func<T> function)
		{
			if (IsMainThread)
				return function();
			var Result = new TaskCompletionSource<T>();
			Post(() =>
			{
				try
				{
					Result.SetResult(function());
				}
				catch (Exception e)
				{
					Result.SetException(e);
				}
			});
			return Result.Task.GetAwaiter().GetResult();
		}

		public static void Invoke(Action action) => Invoke(() =>
		{
			action();
			return true;
		});

		/// <summary>
		/// Answers the oldest open alert: true for its accept button.
		/// </summary>
		public static bool AnswerAlert(bool accept)
		{
			AlertArguments Alert;
			lock (Alerts)
			{
				if (Alerts.Count == 0)
					return false;
				Alert = Alerts[0];
				Alerts.RemoveAt(0);
			}
			Post(() => Alert.SetResult(accept));
			return true;
		}

		/// <summary>
		/// Animations end at once: there is nothing to draw them on.
		/// </summary>
		private class NoTicker : Ticker
		{
			public override bool SystemEnabled => false;
			protected override void DisableTimer() { }
			protected override void EnableTimer() { }
		}

		private class SystemResources : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		private class Info : DeviceInfo
		{
			public override Size PixelScreenSize => new Size(720, 1280);
			public override Size ScaledScreenSize => new Size(360, 640);
			public override double ScalingFactor => 2;
		}

		private class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => !IsMainThread;
			public OSAppTheme RequestedTheme => OSAppTheme.Dark;
			public string RuntimePlatform => Device.Android;

			public void BeginInvokeOnMainThread(Action action) => Post(action);
			public Ticker CreateTicker() => new NoTicker();
			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
			public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));
			public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
			{
				NamedSize.Micro => 10,
				NamedSize.Small => 14,
				NamedSize.Medium => 17,
				NamedSize.Large => 22,
				_ => 14
			};

			public Color GetNamedColor(string name) => Color.Default;
			public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => await new HttpClient().GetStreamAsync(uri, cancellationToken);
			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
			public void OpenUriAction(Uri uri) => Console.WriteLine($"(open {uri})");
			public void QuitApplication() => Environment.Exit(0);
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

			public void StartTimer(TimeSpan interval, Func<bool> callback)
			{
				Timer Timer = null;
				Timer = new Timer(_ => Post(() =>
				{
					if (!callback())
						Timer.Dispose();
				}), null, interval, interval);
			}
		}
	}
}
