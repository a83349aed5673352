/*
 * Fade helpers for views in a layout, each animating opacity over 500 ms. RaiseAndFade makes a
 * view visible and raises it before fading in, and hides it after fading out. The multi-view
 * overload fades the target in while all source views fade out at the same time.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DraviZa
    {
    public static class Extensions
    {
    public static async Task DoFade(this VisualElement element, bool fadeIn)
        {
        await element.FadeTo(fadeIn ? 1 : 0, 500, fadeIn ? Easing.CubicIn : Easing.CubicOut);
        }

    public static async Task RaiseAndFade(this Layout layout, View view, bool fadeIn)
        {
        if(fadeIn)
            {
            view.IsVisible = true;
            layout.RaiseChild(view);
            }
        await DoFade(view, fadeIn);
        if (!fadeIn)
            {
            view.IsVisible = false;
            }
        }

    public static async Task RaiseAndFade(this Layout layout, View[] fromViews, View toView)
        {
        int Max = fromViews.Length;
        // With an empty array nothing happens, and the target view is not shown.
        if(Max>0)
            {
            Task[] tasks = new Task[fromViews.Length + 1];
            tasks[0] = RaiseAndFade(layout, toView, true);
            for (int v=0;v<Max;v++)
                {
                tasks[v + 1] = RaiseAndFade(layout, fromViews[v], false);
                }
            await Task.WhenAll(tasks);
            }
        }

    public static async Task RaiseAndFade(this Layout layout, View fromView, View toView)
        {
        await RaiseAndFade(layout, new View[] { fromView }, toView);
        }
    }
}
