/*
 * Backs a trip-scanning screen: a scanned barcode equal to an entry's TripId hides that entry, and
 * once no entry stays visible scanning stops and Next is enabled. A barcode matching no entry
 * raises OnNotForThisLocation instead. The selected item is copied to Owner, and Owner, OnCancel
 * and OnNext must be assigned before selection or the buttons are used.
 */
using CommandViewModel;
using System;
using System.Windows.Input;
using ViewModelsBase;

namespace DraviZa.Controls
{
	public class NoPiecesViewModel : XamlViewModel.Xamarin.ViewModelBase
	{
		public NoPiecesList Owner;
		/// <summary>
		/// Set while copying the selection to Owner, so a nested call during that assignment does
		/// nothing.
		/// </summary>
		bool InSelectedItemChange = false;

		public Action OnNotForThisLocation = null;
		bool DisableSetScanning = false;
		public Action OnCancel = null;
		public Action OnNext = null;

		public Views.BaseViewModels.TripDisplayEntry SelectedItem
		{ get => Get(() => SelectedItem, null as Views.BaseViewModels.TripDisplayEntry); set => Set(() => SelectedItem, value);  }

		public void WhenSelectedItemChanges()
		{
			if (!InSelectedItemChange)
			{
				InSelectedItemChange = true;
				Owner.SelectedItem = SelectedItem;
				InSelectedItemChange = false;
			}
		}
		public System.Collections.ObjectModel.ObservableCollection<Views.BaseViewModels.TripDisplayEntry> TripDisplayEntries
		{ get => Get(() => TripDisplayEntries, new System.Collections.ObjectModel.ObservableCollection<Views.BaseViewModels.TripDisplayEntry>());  set => Set(() => TripDisplayEntries, value); }
		[ViewModelsBase.AViewModelBase.DependsUpon(nameof(TripDisplayEntries))]
		public void WhenTripDisplayEntriesChanges()
		{
			// Scanning is allowed only when there are entries; an empty collection disables it.
			EnableScanner = TripDisplayEntries.Count > 0;
			EnableNext = false;
		}

		public bool EnableScanner
		{ get => Get(() => EnableScanner, false); set => Set(() => EnableScanner, value);  }
		public bool IsVisible
		{ get => Get(() => IsVisible, true); set => Set(() => IsVisible, value);  }
		public bool IsScanning
		{ get => Get(() => IsScanning, false); set => Set(() => IsScanning, value);  }

		public bool EnableNext
		{ get => Get(() => EnableNext, false); set => Set(() => EnableNext, value); }

		public string Barcode
		{ get => Get(() => Barcode, ""); set => Set(() => Barcode, value);  }

		[ViewModelsBase.AViewModelBase.DependsUpon(nameof(Barcode))]
		public void WhenBarcodeChanges()
		{
			// Surrounding spaces are ignored, so a barcode of only spaces takes the empty-barcode
			// path.
			var b = Barcode.Trim();
			if (b != "")
			{
				// The barcode is cleared once read, so an identical code can be scanned again.
				Barcode = "";
				var anyUnscanned = false;
				var found = false;
				foreach (var item in TripDisplayEntries)
				{
					if (item.TripId == b)
					{
						found = true;
						item.IsVisible = false;
					}
					// Checked after any hiding, so anyUnscanned ends true only if some trip is still
					// unscanned. A repeat scan of a hidden trip still counts as found.
					anyUnscanned |= item.IsVisible;
				}
				if(!found)
				{
					OnNotForThisLocation?.Invoke();
				}
				else if(!anyUnscanned)
				{
					IsScanning = false;
					EnableNext = true;
					DisableSetScanning = true; 
				}
				else
				{
					EnableNext = false;
				}

			}
			else if(!DisableSetScanning)
			{
				IsScanning = true;
			}
			else
			{
				DisableSetScanning = false;
			}
		}

		public ICommand OnCancelButtonClick => Commands["OnCancelButtonClick"];
		public ICommand OnNextButtonClick => Commands["OnNextButtonClick"];

		public void Execute_OnCancelButtonClick()
		{
			// Called without a null check, so OnCancel must be set.
			OnCancel();
		}

		/// <summary>
		/// Ties the Next button to EnableNext, which is true only after every entry has been
		/// hidden.
		/// </summary>
		public bool CanExecute_OnNextButtonClick() => EnableNext;

		public void Execute_OnNextButtonClick()
		{
			OnNext();
		}
	}
}
