using DraviZa.Controls.Default;
using Xamarin.Forms;

namespace DraviZa.Controls.Delivery
{
    public static class StackLayoutExtensions
    {
        /// <summary>
        /// Shows the details in the layout as one label, the title in bold and each line below it,
        /// and returns the label's text.
        /// </summary>
        public static string FormattedText(this StackLayout layout, Details.PickupDeliveryDetails details)
        {
            var text = new FormattedString();
            text.Spans.Add(new Span { Text = details.Title, FontAttributes = FontAttributes.Bold });
            foreach (var line in details.Lines)
            {
                text.Spans.Add(new Span { Text = "\n" + line });
            }
            layout.Children.Clear();
            layout.Children.Add(new Label { FormattedText = text, FontSize = 16 });
            return text.ToString();
        }
    }
}
