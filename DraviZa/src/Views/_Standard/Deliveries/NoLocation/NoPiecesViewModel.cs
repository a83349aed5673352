/*
 * Backs the no-location trips screen. Selecting a trip that is not yet read sends a ReadByDriver
 * update, then flags both the displayed entry and its matching Trips record; selecting any trip
 * asks the view to show details. The back command returns to the list and clears the selection.
 * Assigning UpdateItem clears it, hands the update to PickupDeliverTrip, and also clears the
 * selection.
 */
using System;
using System.Windows.Input;

using CommandViewModel;

using Protocol.Data;

using static DraviZa.Views.BaseViewModels.TripUpdate;

namespace DraviZa.Views._Standard.Deliveries.NoLocation
{
  using BaseViewModels;

  public class NoPiecesViewModel : TripsBaseViewModel
  {
    public Action OnShowTripList;
    public Action OnShowDetails;

    protected override void OnInitialised()
    {
      // Each initialisation starts the count at zero and shows it.
      TripCount = 0;
      ShowTripCount = true;
    }

    public NoPiecesViewModel()
    : base( false )
    {
    }

    public TripUpdate UpdateItem
    {
      get => Get( value: default( TripUpdate ) );
      set => Set( value );
    }

    [DependsUpon( nameof(UpdateItem) )]
    public void WhenUpdateItemChanges()
    {
      if( UpdateItem is { } TUpdate )
      {
        // Cleared before processing so the same update is not handled twice.
        UpdateItem = null;

        PickupDeliverTrip( TUpdate );
      }

      SelectedItem = null;
    }

    public TripDisplayEntry SelectedItem
    {
      get => Get( value: default( TripDisplayEntry ) );
      set => Set( value );
    }

    [DependsUpon( nameof(SelectedItem) )]
    public void WhenTripListSelectedItemChanges()
    {
      if( SelectedItem is { } STrip )
      {
        if( !STrip.ReadByDriver )
        {
          var TripId = STrip.TripId;

          UpdateFromObject( new ReadByDriver { TripId = TripId } );

          STrip.ReadByDriver = true;

          // Linear scan of Trips for the matching id, stopping at the first match.
          foreach( var KVP in Trips )
          {
            if( KVP.Key == TripId )
            {
              KVP.Value.ReadByDriver = true;
              break;
            }
          }
        }

        OnShowDetails?.Invoke();
      }
    }

    public ICommand ItemTapped => Commands[ "ItemTapped" ];

    public void Execute_ItemTapped()
    {
      // Calls the selection handler directly, so tapping the already selected item still shows
      // details.
      WhenTripListSelectedItemChanges();
    }

    public ICommand OnBackButton => Commands[ "OnBackButton" ];

    public void Execute_OnBackButton()
    {
      OnShowTripList?.Invoke();
      SelectedItem = null;
    }
  }
}
