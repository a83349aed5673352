// Replacement of the MagicGradients package's GradientView: a view that a style sheet paints with a
// gradient; with no renderer here it only takes its place in the layout.
using Xamarin.Forms;

namespace MagicGradients
{
    public class GradientView : View
    {
    }
}
