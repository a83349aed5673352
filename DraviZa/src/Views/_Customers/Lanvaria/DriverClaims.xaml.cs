/*
 * Driver claims view that hooks the view model bound in XAML to the screen. A scan that is not a
 * satchel, or a satchel already scanned, plays the bad-scan sound and shows an error. Cancel opens
 * the cancel dialog. The signature pad passes OK and cancel back to the model, and the model can
 * clear the pad.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views._Customers.Lanvaria
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DriverClaims : ContentView
    {
        public DriverClaims()
        {
            InitializeComponent();

            // The view model is the one the XAML sets as the binding context.
            var Model = (DriverClaimsViewModel)BindingContext;

            Model.OnNotASatchel = () => XamlViewModel.Xamarin.ViewModelBase.Dispatcher(async () =>
            {
                // The null-conditional call skips the sound when no player is set, and the dialog
                // still shows.
                Globals.Sounds.PlayBadScanSound?.Invoke();
                await Dialogs.ErrorDialog.Execute("LanvariaNotSatchel", true);
            });

            Model.OnAlreadyScanned = satchel => XamlViewModel.Xamarin.ViewModelBase.Dispatcher(async () =>
            {
                Globals.Sounds.PlayBadScanSound?.Invoke();
                // The message puts the scanned satchel barcode in front of the localized text.
                await MainPage.Instance.DisplayAlert(Globals.Resources.GetStringResource("Error"), satchel + " " + Globals.Resources.GetStringResource("LanvariaAlreadyScanned"), Globals.Resources.GetStringResource("Cancel"));
            });

            Model.OnCancel = () => Dialogs.CancelDialog.Execute();

            Model.ClearSignature = () => Signature.Clear();
            Signature.OnOk = signature => Model.OnSignatureOk(signature);
            Signature.OnCancel = () => Model.OnSignatureCancel();
        }
    }
}
