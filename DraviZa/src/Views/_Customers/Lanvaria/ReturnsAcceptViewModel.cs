/*
 * Backs a returns acceptance screen by holding the trip items, a running scanned total and the
 * current selection. Its commands pass Futile, Accept and Back straight to callbacks that the
 * owner assigns. ResetItem first awaits the OnResetItem callback as a confirmation, and only then
 * undoes the scans of the selected item.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommandViewModel;
using Xamarin.Forms;

namespace DraviZa.Views._Customers.Lanvaria
{
	public class ReturnsAcceptViewModel : XamlViewModel.Xamarin.ViewModelBase
	{
		public Func<System.Threading.Tasks.Task<bool>> OnResetItem;
		public Action OnFutile;
		public Action OnAccept;
		public Action OnBack;

		public int TotalScanned 
		{
			get => Get <int> ( () => TotalScanned, 0 ) ;
			set => Set <int> ( () => TotalScanned, value ) ;
		}

		public ObservableCollection<LanvariaTripItemsDisplayEntry> Items
		{
			get => Get(() => Items, new ObservableCollection<LanvariaTripItemsDisplayEntry>());
			// Every entry in an assigned collection is flagged DontHide, but the default
			// collection from the getter never goes through SetShow.
			set => Set(() => Items, SetShow(value));
		}

		static ObservableCollection<LanvariaTripItemsDisplayEntry> SetShow (ObservableCollection<LanvariaTripItemsDisplayEntry> value)
		{
			foreach ( var E in value )
			{
				E.DontHide = true ;
			}

			return value ;
		}

		public LanvariaTripItemsDisplayEntry SelectedItem
		{
			get => Get(() => SelectedItem, (LanvariaTripItemsDisplayEntry)null);
			set => Set(() => SelectedItem, value);
		}

		/// <summary>
		/// Clears the selection after the configured delay, so a tapped row only stays highlighted
		/// briefly.
		/// </summary>
		[DependsUpon(nameof(SelectedItem), Delay = 1000)]
		public void WhenSelectedItemChanges ()
		{
			SelectedItem = null ;
		}

		public ICommand ResetItem => Commands [ nameof (ResetItem) ] ;
		public async void Execute_ResetItem()
		{
			// The item is captured before the await, so clearing SelectedItem during the
			// confirmation doesn't lose it.
			var Item  = SelectedItem ;
			// Without a selection or a callback, nothing is reset.
			var proceed = Item != null && OnResetItem != null;

			if (proceed)
			{
				proceed = await OnResetItem ();
			}


			if (proceed)
			{
				// The balance returns to the full piece count; TotalScanned drops by the scanned
				// amount.
				var Reset = Item.Pieces;
				var Scanned = Item.Scanned;
				Item.Scanned = 0 ;
				Item.Balance = Reset ;
				// With Pieces 10 and Scanned 4, the item ends with Balance 10 and Scanned 0, and
				// TotalScanned drops by 4.
				TotalScanned -= (int) Scanned ;
			}

		}

		public ICommand Futile => Commands[nameof(Futile)];
		public void Execute_Futile()
		{
			OnFutile?.Invoke();
		}

		public ICommand Accept => Commands[nameof(Accept)];
		public void Execute_Accept()
		{
			OnAccept?.Invoke();
		}

		public ICommand Back => Commands[nameof(Back)];
		public void Execute_Back()
		{
			OnBack?.Invoke();
		}


	}
}
