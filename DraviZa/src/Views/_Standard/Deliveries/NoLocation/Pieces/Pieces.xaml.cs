/*
 * Switches among trip list, pieces list and details panels inside Root by fading, and registers
 * itself as the view model's owner so the model can call Show and WarnSingle.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DraviZa.Dialogs;
using DraviZa.Controls;
using DraviZa.Controls.Default;

namespace DraviZa.Views._Standard.Deliveries.NoLocation.Pieces
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class Pieces : ContentView
	{
        readonly PiecesViewModel Model;

		public enum SHOW
		{
			TRIP_LIST,
			PIECES_LIST,
			DETAILS
		}

        public async Task Show(SHOW show)
		{
			switch (show)
			{
				case SHOW.TRIP_LIST:
					await Animations.FadeIn(Root, TripList, Details);
					break;

				case SHOW.PIECES_LIST:
					await Animations.FadeIn(Root, PiecesList, TripList);
					break;

				case SHOW.DETAILS:
					// Clearing first makes the next assignment a real change even when the same
					// item is chosen again, so Details refreshes.
					Details.SelectedItem = null;
					Details.SelectedItem = Model.SelectedItem;

					await Animations.FadeIn(Root, Details, PiecesList);
					break;
			}
		}

		public Pieces ()
        {
			InitializeComponent();

			// Starts hidden and stacked below TripList, which is the first panel shown.
			PiecesList.Opacity = 0;

			Root.LowerChild(PiecesList);
			Root.LowerChild(Details);
			Root.RaiseChild(TripList);

			if (Root.BindingContext is PiecesViewModel Model)
			{
				this.Model = Model;
				Model.Owner = this;
			}
		}

		public Task WarnSingle(string tripId)
		{
			return WarningDialog.Execute(Globals.Resources.GetStringResource("OnlySingle") + "\r\n" + Globals.Resources.GetStringResource("ShipmentId") + ": " + tripId);
		}
	}

}
