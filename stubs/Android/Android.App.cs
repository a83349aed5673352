// Stand-in for Mono.Android's Android.App: the activity lifecycle, services and dialogs, run by the
// host stand-in on its main thread.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidHost;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public bool AlwaysRetainTaskState { get; set; }
		public bool ClearTaskOnLaunch { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public bool MainLauncher { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
	}

	[Flags]
	public enum StartCommandFlags
	{
		None = 0
	}

	public enum StartCommandResult
	{
		Sticky = 1
	}

	/// <summary>
	/// The application's context.
	/// </summary>
	public class Application : ContextWrapper
	{
		public static Context Context { get; } = new Application();
	}

	public class Activity : ContextWrapper
	{
		private ScreenOrientation _RequestedOrientation = ScreenOrientation.Unspecified;

		public virtual ScreenOrientation RequestedOrientation
		{
			get => _RequestedOrientation;
			set
			{
				_RequestedOrientation = value;
				Phone.Show($"orientation: {value}");
			}
		}

		public bool IsFinishing { get; private set; }

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		internal void PerformCreate() => OnCreate(null);
		internal void PerformResume() => OnResume();
		internal void PerformPause() => OnPause();

		public virtual void Finish()
		{
			IsFinishing = true;
			Phone.Finish(this);
		}

		/// <summary>
		/// Keys that the activity does not take go nowhere: there is no view that wants them.
		/// </summary>
		public virtual bool DispatchKeyEvent(KeyEvent e) => false;

		/// <summary>
		/// Always false in this stub; on Android it is true after the user has denied the
		/// permission once without choosing not to be asked again.
		/// </summary>
		public virtual bool ShouldShowRequestPermissionRationale(string permission) => false;

		public void RequestPermissions(string[] permissions, int requestCode) => Phone.RequestPermissions(this, permissions, requestCode);

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
		{
		}

		public void RunOnUiThread(Action action) => Host.Post(action);
	}

	public abstract class Service : ContextWrapper
	{
		public abstract IBinder OnBind(Intent intent);

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		public virtual void OnDestroy()
		{
		}
	}

	public class Dialog : Java.Lang.Object
	{
		internal string Title = "", Message = "", PositiveText;
		internal EventHandler<DialogClickEventArgs> OnPositive;

		/// <summary>
		/// Shown on the text screen until it is answered.
		/// </summary>
		public virtual void Show() => Host.Ask(Title, Message, new[] { PositiveText ?? "Ok" }, _ => OnPositive?.Invoke(this, new DialogClickEventArgs(-1)));
	}

	public class AlertDialog : Dialog
	{
		public class Builder : Java.Lang.Object
		{
			private readonly AlertDialog Dialog = new AlertDialog();

			public Builder(Context context)
			{
			}

			public virtual Builder SetTitle(string title)
			{
				Dialog.Title = title;
				return this;
			}

			public virtual Builder SetMessage(string message)
			{
				Dialog.Message = message;
				return this;
			}

			public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				Dialog.PositiveText = text;
				Dialog.OnPositive = handler;
				return this;
			}

			/// <summary>
			/// Gives the same dialog on every call, so later Set calls change a dialog already
			/// made; Android's builder makes a new dialog each time.
			/// </summary>
			public virtual AlertDialog Create() => Dialog;
		}
	}
}
