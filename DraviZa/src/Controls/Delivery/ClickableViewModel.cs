using System;
using System.Linq;
using Xamarin.Forms;

namespace DraviZa.Controls.Delivery
{
    /// <summary>
    /// Makes a panel tappable: it is highlighted until tapped, and a tap runs ApplyClick. A panel
    /// made tappable again drops the tap of the earlier model.
    /// </summary>
    public class ClickableViewModel
    {
        private readonly StackLayout View;

        public ClickableViewModel(StackLayout view, string Description, Action<ClickableViewModel> ApplyClick)
        {
            View = view;
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.CommandParameter is ClickableViewModel).ToList())
            {
                view.GestureRecognizers.Remove(tap);
            }
            AutomationProperties.SetHelpText(view, Description);
            view.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ApplyClick(this)), CommandParameter = this });
            IsHighlighted = true;
        }

        public bool IsHighlighted
        {
            set => View.BackgroundColor = value ? Color.DimGray : Color.Default;
        }
    }
}
