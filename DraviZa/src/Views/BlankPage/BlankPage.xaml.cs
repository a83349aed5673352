/*
 * A content view whose constructor only loads its compiled XAML layout, with no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views.BlankPage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BlankPage : ContentView
    {
        public BlankPage()
        {
            InitializeComponent();
        }
    }
}
