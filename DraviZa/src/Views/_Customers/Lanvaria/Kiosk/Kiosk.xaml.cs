using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria.Kiosk
{
    /// <summary>
    /// The kiosk's home: Claim and Verify open their screens over it, and Close comes back.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Kiosk : ContentView
    {
        public Kiosk()
        {
            InitializeComponent();

            var Model = (KioskViewModel)BindingContext;

            Model.RunClaim = () =>
            {
                // A new screen each time, so every claim starts with the cage scan.
                var Claim = new Claim();
                ((ClaimViewModel)Claim.BindingContext).OnClose = ShowHome;
                Show(ClaimArea, Claim);
            };

            Model.RunVerify = () =>
            {
                var Verify = new Verify();
                ((VerifyViewModel)Verify.BindingContext).OnClose = ShowHome;
                Show(VerifyArea, Verify);
            };
        }

        void Show(ContentView area, View view)
        {
            area.Content = view;
            area.IsVisible = true;
            Home.IsVisible = false;
        }

        void ShowHome()
        {
            ClaimArea.IsVisible = VerifyArea.IsVisible = false;
            ClaimArea.Content = VerifyArea.Content = null;
            Home.IsVisible = true;
        }
    }
}
