/*
 * Raises a view to the top of its parent and fades it in while another fades out, leaving the
 * IsVisible flags of both unchanged.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DraviZa.Views
    {
    public static class Animations
        {
        public static async Task FadeIn(this Layout parent, View showingElement, View hidingElement)
            {
            parent.RaiseChild(showingElement);
            await Task.WhenAll
                (
                showingElement.FadeTo(1, 500, Easing.CubicOut),
                hidingElement.FadeTo(0, 500, Easing.CubicIn)
                );
            }
        }
    }
