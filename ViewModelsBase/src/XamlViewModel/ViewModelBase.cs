using System;
using System.ComponentModel;
using System.IO;
using CommandViewModel;
using Xamarin.Forms;

namespace XamlViewModel.Xamarin
{
	/// <summary>
	/// The base of the app's view models: property changes are announced to bindings on the main
	/// thread, and [Setting] properties are kept in a file per view-model type.
	/// </summary>
	public abstract class ViewModelBase : ACommandViewModelBase, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Queues the action to the main thread, even when called there.
		/// </summary>
		public new static Action<Action> Dispatcher = Device.BeginInvokeOnMainThread;

		public static bool IsInDesignMode => DesignMode.IsDesignModeEnabled;

		public static string SettingsFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DraviZa", "Settings");

		protected ViewModelBase()
		{
			base.Dispatcher = Dispatcher;
		}

		protected override void OnSetSaveFunctions(Func<string> onLoadData, Action<string> onSaveData)
		{
			var FileName = Path.Combine(SettingsFolder, GetType().FullName!);
			base.OnSetSaveFunctions(() => File.Exists(FileName) ? File.ReadAllText(FileName) : "", text =>
			{
				Directory.CreateDirectory(SettingsFolder);
				File.WriteAllText(FileName, text);
			});
		}

		protected override void OnPropertyChanged(string name = null)
		{
			base.OnPropertyChanged(name);
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}
}
