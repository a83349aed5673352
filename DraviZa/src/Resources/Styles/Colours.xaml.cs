/*
 * Code-behind for a resource dictionary whose entries come from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Resources.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Colours : ResourceDictionary
    {
        public Colours()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
