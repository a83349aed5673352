// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: the
// contexts that the app's activity and service run in, handled by the host stand-in.
using System;
using Android.OS;
using AndroidHost;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
		GrantWriteUriPermission = 2,
		NewTask = 268435456
	}

	[Flags]
	public enum Bind
	{
		AutoCreate = 1
	}

	public sealed class ComponentName : Java.Lang.Object
	{
		public readonly string ClassName;

		public ComponentName(string className)
		{
			ClassName = className;
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
		public int Which { get; }

		public DialogClickEventArgs(int which)
		{
			Which = which;
		}
	}

	public interface IServiceConnection : Android.Runtime.IJavaObject
	{
		void OnServiceConnected(ComponentName name, IBinder service);
		void OnServiceDisconnected(ComponentName name);
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		public string Action { get; }
		/// <summary>
		/// A .NET Type in this stub, where Android's Intent.Component is a ComponentName; the
		/// context passed to the constructor is ignored.
		/// </summary>
		public Type Component { get; }
		public Android.Net.Uri Data { get; private set; }
		public string Type { get; private set; }
		public ActivityFlags Flags { get; private set; }

		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent(string action)
		{
			Action = action;
		}

		public virtual Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public virtual Intent SetDataAndType(Android.Net.Uri data, string type)
		{
			Data = data;
			Type = type;
			return this;
		}

		public virtual Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		/// <summary>
		/// A plain summary of the action or class, the data and the type, not the form Android's
		/// Intent gives.
		/// </summary>
		public override string ToString() => $"{Action ?? Component?.Name} {Data} {Type}".Trim();
	}

	/// <summary>
	/// The app's context: its services, permissions and system services come from the host.
	/// </summary>
	public class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";

		public virtual Context ApplicationContext => Android.App.Application.Context;
		public virtual PM.PackageManager PackageManager => Phone.PackageManager;
		public virtual Res.Resources Resources => Phone.Resources;
		public virtual string PackageName => Phone.PackageName;

		public virtual PM.Permission CheckSelfPermission(string permission) => Phone.IsGranted(permission) ? PM.Permission.Granted : PM.Permission.Denied;
		public virtual Java.Lang.Object GetSystemService(string name) => Phone.GetSystemService(name);
		public virtual ComponentName StartService(Intent service) => Phone.StartService(service);
		public virtual bool StopService(Intent name) => Phone.StopService(name);
		public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Phone.BindService(service, conn, flags);
		public virtual void StartActivity(Intent intent) => Phone.StartActivity(intent);
	}

	public class ContextWrapper : Context
	{
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024
	}

	public enum LaunchMode
	{
		SingleTop = 1
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1
	}

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// Whether the user allowed this app to install packages.
		/// </summary>
		public virtual bool CanRequestPackageInstalls() => Phone.IsGranted(Android.Manifest.Permission.RequestInstallPackages);
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		/// <summary>
		/// Density is fixed at 2 in this stub; on a device it comes from the screen, such as 1 at
		/// 160 dpi.
		/// </summary>
		public virtual Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { Density = 2 };
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
	}
}
