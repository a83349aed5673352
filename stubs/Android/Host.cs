// Stand-in for the Android host: the main (UI) thread with its message loop, the prompts that
// wait for the user, and the platform services that Xamarin.Forms needs to run without a renderer.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
	public static class Host
	{
		private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
		private static Thread MainThread;
		private static bool FormsStarted;

		public static bool IsMainThread => Thread.CurrentThread == MainThread;

		/// <summary>
		/// A question on the screen (an alert, an action sheet, a permission request, a dialog) that
		/// waits for the user to choose one of its buttons.
		/// </summary>
		public class Prompt
		{
			public string Title, Message;
			public string[] Buttons;
			internal Action<int> OnAnswer;
		}

		/// <summary>
		/// The prompts not answered yet, oldest first.
		/// </summary>
		public static readonly List<Prompt> Prompts = new List<Prompt>();

		public static void Ask(string title, string message, string[] buttons, Action<int> onAnswer)
		{
			lock (Prompts)
				Prompts.Add(new Prompt { Title = title, Message = message, Buttons = buttons, OnAnswer = onAnswer });
		}

		/// <summary>
		/// Answers the oldest prompt with its button (0 is the first); false when there is none.
		/// </summary>
		public static bool Answer(int button)
		{
			Prompt Prompt;
			lock (Prompts)
			{
				if (Prompts.Count == 0 || button < 0 || button >= Prompts[0].Buttons.Length)
					return false;
				Prompt = Prompts[0];
				Prompts.RemoveAt(0);
			}
			Post(() => Prompt.OnAnswer(button));
			return true;
		}

		private class LoopContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => Host.Post(() => d(state));
			public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
		}

		/// <summary>
		/// Starts the main thread, on which the activity and Xamarin.Forms run; once only.
		/// </summary>
		public static void StartLoop()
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
		}

		/// <summary>
		/// Makes Xamarin.Forms run on the main thread, as Forms.Init does; once only.
		/// </summary>
		public static void Start()
		{
			StartLoop();
			lock (Queue)
			{
				if (FormsStarted)
					return;
				FormsStarted = true;
				// Loaded before DependencyService first looks for the services.
				_ = typeof(Xamarin.Forms.Xaml.Extensions).Assembly;
				Device.PlatformServices = new PlatformServices();
				Device.Info = new Info();
				Device.SetIdiom(TargetIdiom.Phone);
				DependencyService.Register<ISystemResourcesProvider, SystemResources>();
				MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Host), Page.AlertSignalName, (_, alert) =>
				{
					var Buttons = new[] { alert.Accept, alert.Cancel }.Where(b => b != null).ToArray();
					Ask(alert.Title, alert.Message, Buttons, i => alert.SetResult(Buttons[i] == alert.Accept));
				});
				MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(Host), Page.ActionSheetSignalName, (_, sheet) =>
				{
					var Buttons = Enumerable.Prepend(sheet.Buttons, sheet.Destruction).Append(sheet.Cancel).Where(b => b != null).ToArray();
					Ask(sheet.Title, "", Buttons, i => sheet.SetResult(Buttons[i]));
				});
			}
		}

		/// <summary>
		/// Shows the application's page, as the platform does when it loads the application: the
		/// page takes alerts, and each view whose type has an exported renderer gets one.
		/// </summary>
		public static void Load(Application application) => Invoke(() =>
		{
			var Page = application.MainPage;
			((IVisualElementController)Page).IsPlatformEnabled = true;
			Page.DescendantAdded += (_, e) => Renderers.Attach(e.Element);
			foreach (var Element in Page.Descendants())
				Renderers.Attach(Element);
		});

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
			public void OpenUriAction(Uri uri) => Phone.Show($"open {uri}");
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
