using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Standard.Deliveries.Location.NoPieces
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class NoPieces
  {
    protected readonly NoPiecesViewModel Model;

    public enum SHOW
    {
      LOCATION,
      DETAILS
    }

    /// <summary>
    /// The location part and the details fill the same bounds; the fade shows one and hides the
    /// other.
    /// </summary>
    public async Task Show( SHOW show )
    {
      switch( show )
      {
        case SHOW.LOCATION:
          await Root.FadeTo( Details, LocationArea );
          break;

        case SHOW.DETAILS:
          await Root.FadeTo( LocationArea, Details );
          break;
      }
    }

    /// <summary>
    /// Clears the finished location and goes back to scanning the next one.
    /// </summary>
    public void Cancel()
    {
      Location.Cancel( false );
      Show( SHOW.LOCATION );
    }

    public NoPieces()
    {
      InitializeComponent();

      if( BindingContext is NoPiecesViewModel VM )
      {
        VM.Owner = this;
        Model = VM;
      }

      // Starts on the location scan.
      Show( SHOW.LOCATION );
    }
  }
}
