/*
 * Sign-in view that hooks its model's callbacks to the UI: an invalid sign-in and a time error
 * each raise a localized alert, and a completed sign-in clears the password field.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DraviZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignIn : ContentView
    {
        public SignIn()
        {
            InitializeComponent();
            Model.DisplayInvalidSignIn = () => Alert("InvalidSignIn");
            Model.DisplayTimeError = () => Alert("TimeError");
            Model.SignInComplete = () => Model.Password = "";
        }

        /// <summary>
        /// BeginInvokeOnMainThread queues the alert on the UI thread, so the model can raise these
        /// callbacks from any thread.
        /// </summary>
        private void Alert(string messageKey) => Device.BeginInvokeOnMainThread(async () =>
            await Application.Current.MainPage.DisplayAlert(Globals.Resources.GetStringResource("SignIn"), Globals.Resources.GetStringResource(messageKey), Globals.Resources.GetStringResource("Ok")));
    }
}
