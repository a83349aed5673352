/*
 * Crossfades two elements at once: the target is made visible before fading in, and the source is
 * hidden once its fade-out ends.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DraviZa
{
    public static class ViewExtensions
    {
        public static async Task<VisualElement> FadeTo(this VisualElement from, VisualElement to)
        {
            to.IsVisible = true;
            await Task.WhenAll
                (
                from.FadeTo(0, 500, Easing.CubicOut),
                to.FadeTo(1, 500, Easing.CubicIn)
                );
            from.IsVisible = false;
            return to;
        }

        public static async Task<VisualElement> FadeTo(this Layout layout, View from, View to)
        {
            // Raising the target first keeps it above the source while both fade.
            layout.RaiseChild(to);
            return await FadeTo(from, to);
        }
    }
}
