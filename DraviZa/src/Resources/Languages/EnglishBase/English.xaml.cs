/*
 * Code-behind for the English resource dictionary; the constructor loads its XAML-defined entries.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Resources.Languages.EnglishBase
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class English : ResourceDictionary
    {
        public English()
        {
            InitializeComponent();
        }
    }
}
