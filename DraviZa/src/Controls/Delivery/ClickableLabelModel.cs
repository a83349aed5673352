using System;
using Xamarin.Forms;

namespace DraviZa.Controls.Delivery
{
    /// <summary>
    /// Makes a label tappable: a tap runs onClick.
    /// </summary>
    public class ClickableLabelModel
    {
        public ClickableLabelModel(Label label, Action onClick)
        {
            label.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(onClick) });
        }
    }
}
