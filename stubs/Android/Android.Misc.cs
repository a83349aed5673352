// Stand-in for the rest of Mono.Android that the app's Android head calls (OS, Net, Locations,
// Manifest, Provider, Views, Widget, Text, Graphics) and for AndroidX's FileProvider.
using System;
using System.Collections.Generic;
using AndroidHost;

namespace Android
{
	public sealed class Manifest : Java.Lang.Object
	{
		public sealed class Permission : Java.Lang.Object
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string Camera = "android.permission.CAMERA";
			public const string CaptureVideoOutput = "android.permission.CAPTURE_VIDEO_OUTPUT";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string RequestIgnoreBatteryOptimizations = "android.permission.REQUEST_IGNORE_BATTERY_OPTIMIZATIONS";
			public const string RequestInstallPackages = "android.permission.REQUEST_INSTALL_PACKAGES";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Android.OS
{
	public interface IBinder : Android.Runtime.IJavaObject
	{
	}

	public class Binder : Java.Lang.Object, IBinder
	{
	}

	public sealed class Bundle : Java.Lang.Object
	{
	}

	public class Build : Java.Lang.Object
	{
		public class VERSION : Java.Lang.Object
		{
			/// <summary>
			/// The Android release, a setting: ANDROID_RELEASE, else 13.
			/// </summary>
			public static string Release => System.Environment.GetEnvironmentVariable("ANDROID_RELEASE") ?? "13";
		}
	}

	public class Environment : Java.Lang.Object
	{
		public static string DirectoryDownloads { get; set; } = "Download";

		/// <summary>
		/// The shared folders lie under the device's storage in the app's data folder.
		/// </summary>
		public static Java.IO.File GetExternalStoragePublicDirectory(string type)
		{
			var Folder = System.IO.Path.Combine(Phone.DataFolder, "storage", type);
			// Creates the folder on each call; Android's method only returns the path, which may
			// not exist yet.
			System.IO.Directory.CreateDirectory(Folder);
			return new Java.IO.File(Folder);
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		private readonly string Text;

		private Uri(string text)
		{
			Text = text;
		}

		public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);
		public static Uri Parse(string uriString) => new Uri(uriString);
		public override string ToString() => Text;
	}
}

namespace AndroidX.Core.Content
{
	public class FileProvider : Java.Lang.Object
	{
		/// <summary>
		/// Puts the absolute path straight after the authority and accepts any file; AndroidX maps
		/// the path through the provider's configured roots and throws for a file outside them.
		/// </summary>
		public static Android.Net.Uri GetUriForFile(Android.Content.Context context, string authority, Java.IO.File file) => Android.Net.Uri.Parse($"content://{authority}{file.AbsolutePath}");
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		private readonly string Path;

		public static string Separator => "/";

		internal File(string path)
		{
			Path = path;
		}

		/// <summary>
		/// Path.Combine drops the parent when child is rooted and uses the platform's separator;
		/// Java's File joins parent and child with its own separator.
		/// </summary>
		public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child))
		{
		}

		public virtual string AbsolutePath => Path;
		public virtual string CanonicalPath => System.IO.Path.GetFullPath(Path);
		public virtual bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
	}
}

namespace Android.Provider
{
	public sealed class Settings : Java.Lang.Object
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionManageUnknownAppSources = "android.settings.MANAGE_UNKNOWN_APP_SOURCES";
	}
}

namespace Android.Locations
{
	public enum Accuracy
	{
		Fine = 1
	}

	public enum Availability
	{
		Available = 2
	}

	public class Criteria : Java.Lang.Object
	{
		public virtual Accuracy Accuracy { get; set; }
	}

	public class Location : Java.Lang.Object
	{
		public virtual double Latitude { get; set; }
		public virtual double Longitude { get; set; }
	}

	public interface ILocationListener : Android.Runtime.IJavaObject
	{
		void OnLocationChanged(Location location);
		void OnProviderDisabled(string provider);
		void OnProviderEnabled(string provider);
		void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
	}

	/// <summary>
	/// The GPS device: its provider is enabled, and its fixes are given at the text screen.
	/// </summary>
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";

		private readonly List<ILocationListener> Listeners = new List<ILocationListener>();

		/// <summary>
		/// Ignores the criteria and enabledOnly and always lists gps alone; Android lists the
		/// providers that match.
		/// </summary>
		public virtual IList<string> GetProviders(Criteria criteria, bool enabledOnly) => new List<string> { GpsProvider };

		public virtual bool IsProviderEnabled(string provider) => provider == GpsProvider;

		/// <summary>
		/// The minimum time and distance are ignored, so each fix reaches each listener.
		/// </summary>
		public virtual void RequestLocationUpdates(string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
		{
			lock (Listeners)
				Listeners.Add(listener);
		}

		public virtual void RemoveUpdates(ILocationListener listener)
		{
			lock (Listeners)
				Listeners.Remove(listener);
		}

		/// <summary>
		/// A fix from the device, told to the listeners on the main thread.
		/// </summary>
		internal void Fix(double latitude, double longitude)
		{
			lock (Listeners)
			{
				foreach (var Listener in Listeners)
					Host.Post(() => Listener.OnLocationChanged(new Location { Latitude = latitude, Longitude = longitude }));
			}
		}
	}
}

namespace Android.Views
{
	[Flags]
	public enum GravityFlags
	{
		CenterHorizontal = 1,
		Start = 8388611,
		End = 8388613
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1
	}

	public enum Keycode
	{
		Unknown = 0,
		Back = 4,
		ButtonL1 = 102,
		ButtonR1 = 103
	}

	[Flags]
	public enum MetaKeyStates
	{
		None = 0
	}

	public class KeyEvent : Java.Lang.Object
	{
		private readonly char Character;

		public KeyEvent(KeyEventActions action, Keycode code, char character = '\0')
		{
			Action = action;
			KeyCode = code;
			Character = character;
		}

		public virtual KeyEventActions Action { get; }
		public virtual Keycode KeyCode { get; }
		public virtual MetaKeyStates MetaState => MetaKeyStates.None;
		/// <summary>
		/// Returns the character given to the constructor whatever the meta state; Android derives
		/// it from the key code and meta state.
		/// </summary>
		public virtual int GetUnicodeChar(MetaKeyStates metaState) => Character;
	}

	public class View : Java.Lang.Object
	{
		public Android.Content.Context Context { get; }
		public event EventHandler Click;
		/// <summary>
		/// Never null here; Android gives null while the view is not attached to a window.
		/// </summary>
		public virtual Android.OS.IBinder WindowToken { get; } = new Android.OS.Binder();
		public (int, int, int, int) Padding { get; private set; }
		public bool IsFocused { get; private set; }

		public View(Android.Content.Context context)
		{
			Context = context;
		}

		public bool RequestFocus() => IsFocused = true;

		public virtual void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);

		internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
	}
}

namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1
	}

	[Flags]
	public enum ShowFlags
	{
		Implicit = 1,
		Forced = 2
	}

	/// <summary>
	/// The soft keyboard: whether it shows, and whether it was shown on purpose (forced) or by
	/// focusing an entry (implicit).
	/// </summary>
	public sealed class InputMethodManager : Java.Lang.Object
	{
		public ShowFlags? Shown { get; private set; }

		public bool ShowSoftInput(View view, ShowFlags flags)
		{
			Shown ??= flags;
			return true;
		}

		public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
		{
			if (Shown == null || (flags.HasFlag(HideSoftInputFlags.ImplicitOnly) && Shown == ShowFlags.Forced))
				return false;
			Shown = null;
			return true;
		}

		public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
		{
			if (Shown == null)
				Shown = showFlags;
			else
				HideSoftInputFromWindow(null, hideFlags);
		}
	}
}

namespace Android.Text
{
	public interface IInputFilter : Android.Runtime.IJavaObject
	{
	}

	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public int Max { get; }

		public InputFilterLengthFilter(int max)
		{
			Max = max;
		}
	}
}

namespace Android.Text.Method
{
	public class PasswordTransformationMethod : Java.Lang.Object
	{
	}
}

namespace Android.Media
{
	public class MediaPlayer : Java.Lang.Object
	{
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public int Argb;

		public Color(int argb)
		{
			Argb = argb;
		}
	}

	public class Typeface : Java.Lang.Object
	{
		public string Family { get; set; }
	}
}

namespace Android.Widget
{
	public class TextView : Android.Views.View
	{
		public TextView(Android.Content.Context context) : base(context)
		{
		}

		public virtual Android.Graphics.Typeface Typeface { get; set; }
		/// <summary>
		/// Start alone by default; Android's TextView defaults to top and start.
		/// </summary>
		public virtual Android.Views.GravityFlags Gravity { get; set; } = Android.Views.GravityFlags.Start;
		public virtual float TextSize { get; set; }
		public Android.Text.IInputFilter[] Filters { get; private set; }
		public Android.Graphics.Color? HintTextColor { get; private set; }
		public Android.Graphics.Color? TextColor { get; private set; }
		public bool SelectAllOnFocus { get; private set; }
		public bool TextIsSelectable { get; private set; }

		public virtual void SetFilters(Android.Text.IInputFilter[] filters) => Filters = filters;
		public virtual void SetHintTextColor(Android.Graphics.Color color) => HintTextColor = color;
		public virtual void SetTextColor(Android.Graphics.Color color) => TextColor = color;
		public virtual void SetSelectAllOnFocus(bool selectAllOnFocus) => SelectAllOnFocus = selectAllOnFocus;
		public virtual void SetTextIsSelectable(bool selectable) => TextIsSelectable = selectable;
	}

	public class EditText : TextView
	{
		public EditText(Android.Content.Context context) : base(context)
		{
		}
	}
}
