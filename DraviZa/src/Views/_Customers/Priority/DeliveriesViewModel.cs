/*
 * Steps a delivery screen through its panels by calling Show, which the view supplies to switch
 * between location list, details, station selection, trip scanning and proof-of-delivery signing.
 * Property changes move the flow on: setting LocationTripIds opens station selection, and setting
 * SelectedTripIds filters the location's entries into TripsToBeDelivered and opens scanning.
 * Finalising passes a copy of those trips and the captured Values to FinaliseTrips, then returns
 * to the location panel through the cancel path.
 */
using DraviZa.Controls.PodAndSign;
using DraviZa.Views.BaseViewModels;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Priority
{
	public class DeliveriesViewModel : ViewModelBase
	{
		/// <summary>
		/// Every panel change goes through this callback; if it is null, the state flow runs but no
		/// panel changes.
		/// </summary>
		public Action<SHOW_STATE> Show;
		/// <summary>
		/// If no dialogue is set, cancelling goes ahead without asking.
		/// </summary>
		public Func<Task<bool>>	OnCancelDialogue;
		public delegate void FinaliseTripsEvent( List<TripDisplayEntry> trips, PodAndSign.Result values );
		public FinaliseTripsEvent FinaliseTrips;

		public enum SHOW_STATE
		{
			NONE,
			LOCATION,
			DETAILS,
			SELECT_STATIONS,
			SCAN_TRIPS,
			POD_AND_SIGN
		}

		public Protocol.Data.STATUS[] StatusFilter
		{
			// Starts with every STATUS value, so no status is filtered out at first.
			get => Get( () => StatusFilter, Enum.GetValues<Protocol.Data.STATUS>() );
			set => Set( () => StatusFilter, value );
		}

		public TripDisplayEntry ScanningSelectedItem
		{
			get => Get( () => ScanningSelectedItem, default( TripDisplayEntry ) );
			set => Set( () => ScanningSelectedItem, value );
		}

		[DependsUpon( nameof( ScanningSelectedItem ) )]
		public void WhenScanningSelectedItemChanges()
		{
			// Clears a selection as soon as it is made; the null check ends the second pass caused
			// by this reset.
			if( ScanningSelectedItem != null )
			{
				ScanningSelectedItem = null;
			}
		}

		public ObservableCollection<TripDisplayEntry> LocationTripDisplayEntries
		{
			get => Get( () => LocationTripDisplayEntries, new ObservableCollection<TripDisplayEntry>() );
			set => Set( () => LocationTripDisplayEntries, value );
		}

		public List<string> SelectedTripIds
		{
			get => Get( () => SelectedTripIds, new List<string>() );
			set => Set( () => SelectedTripIds, value );
		}

		[DependsUpon( nameof( SelectedTripIds ) )]
		public void WhenSelectedTripIdChanges()
		{
			var TripIds = SelectedTripIds;

			// An empty selection changes nothing and leaves the current panel in place.
			if( TripIds.Count > 0 )
			{
				// Marks every location entry visible, not only the selected ones.
				foreach( var o in LocationTripDisplayEntries )
				{
					o.IsVisible = true;
				}

				// With entries for trips A, B and C and SelectedTripIds [B, D], this gives [B]; D
				// has no entry and is dropped, and with no match the list is empty and scanning is
				// not shown.
				ObservableCollection< TripDisplayEntry > SelectedTrips = 
				new ObservableCollection<TripDisplayEntry>( LocationTripDisplayEntries.Where( L => TripIds.Contains(L.TripId) ) );

				TripsToBeDelivered = SelectedTrips;

				if( SelectedTrips.Count > 0 )
				{
					Show?.Invoke( SHOW_STATE.SCAN_TRIPS );
				}
			}
		}

		public ObservableCollection<TripDisplayEntry> TripsToBeDelivered
		{
			get => Get( () => TripsToBeDelivered, new ObservableCollection<TripDisplayEntry>() );
			set => Set( () => TripsToBeDelivered, value );
		}

		public TripDisplayEntry SelectedTrip
		{
			get => Get( () => SelectedTrip, default( TripDisplayEntry ) );
			set => Set( () => SelectedTrip, value );
		}

		public ICommand LocationItemTapped => Commands[ "LocationItemTapped" ];
		public void Execute_LocationItemTapped( )
		{
			Show?.Invoke( SHOW_STATE.DETAILS );
		}

		public string LocationName
		{
			get => Get( () => LocationName, "" );
			set => Set( () => LocationName, value );
		}

		public IList<string> LocationTripIds
		{
			get => Get( () => LocationTripIds, new List< string >() );
			set => Set( () => LocationTripIds, value );
		}

		[DependsUpon( nameof( LocationTripIds ) )]
		public void WhenLocationTripIdsChanges()
		{
			// An empty list leaves the current panel in place.
			if( LocationTripIds.Count > 0 )
			{
				Show?.Invoke( SHOW_STATE.SELECT_STATIONS );
			}
		}


		public ICommand OnDetailsBackButton => Commands[ "OnDetailsBackButton" ];
		public void Execute_OnDetailsBackButton()
		{
			SelectedTrip = null;
			Show?.Invoke( SHOW_STATE.LOCATION );
		}

		public ICommand OnCancel => Commands[ "OnCancel" ];
		public async void Execute_OnCancel()
		{
			bool DoCancel = true;
			
			if( OnCancelDialogue != null )
			{
				// Cancels only if the dialogue returns true.
				DoCancel = await OnCancelDialogue();
			}

			if( DoCancel )
			{
				// Back to the top screen.
				SelectedTrip = null;
				Show?.Invoke( SHOW_STATE.LOCATION );
			}
		}

		public ICommand OnScanNext => Commands[ "OnScanNext" ];
		public void Execute_OnScanNext()
		{
			Show?.Invoke( SHOW_STATE.POD_AND_SIGN );
		}

		public PodAndSign.Result Values
		{
			get => this.Get(() => Values, new PodAndSign.Result());
			set => this.Set(() => Values, value);
		}

		public ICommand OnFinaliseButtonClick => Commands["OnFinaliseButtonClick"];
		public void Execute_OnFinaliseButtonClick()
		{
			// Passes a new list, so the handler gets a snapshot of the trips at finalise time.
			FinaliseTrips( new List<TripDisplayEntry>(TripsToBeDelivered), Values );
			// Reuses the cancel path to return to the location panel, so a set OnCancelDialogue is
			// also shown after finalising.
			Execute_OnCancel();
		}
	}
}
