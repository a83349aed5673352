/*
 * Code-behind for the no-location delivery screen. When the binding context is a
 * NoPiecesViewModel, it wires that model's two show actions to cross-fade between the trip list
 * and details panels, then shows the trip list first; otherwise Model stays null.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Standard.Deliveries.NoLocation
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class NoPieces
  {
    protected readonly NoPiecesViewModel Model;

    public NoPieces()
    {
      InitializeComponent();

      if( BindingContext is NoPiecesViewModel VM )
      {
        VM.OnShowTripList = async () =>
                            {
                              TripList.IsVisible = true;

                              // The incoming panel is made visible before the fade and the
                              // outgoing one hidden after it.
                              await this.FadeTo( Details, TripList );
                              Details.IsVisible = false;
                            };

        VM.OnShowDetails = async () =>
                           {
                             Details.IsVisible = true;
                             await this.FadeTo( TripList, Details );
                             TripList.IsVisible = false;
                           };

        Model = VM;
        VM.OnShowTripList();
      }
    }
  }
}
