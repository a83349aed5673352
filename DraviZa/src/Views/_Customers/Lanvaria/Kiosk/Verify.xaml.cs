/*
 * Wires a kiosk verification view to its view model once the XAML has loaded. Each model callback
 * becomes a sound, an alert or action sheet on the main page, or a scanner focus, and scanning is
 * switched on last.
 */
using Globals;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamlViewModel.Xamarin;

namespace DraviZa.Views._Customers.Lanvaria.Kiosk
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class Verify : ContentView
  {

    public Verify()
    {
      InitializeComponent();

      // When the binding context is not a VerifyViewModel, no callbacks are wired and scanning is
      // never started.
      var Model = this.BindingContext as VerifyViewModel;

      if (Model is not null)
      {
        Model.OnInvalidAudrNumber = () =>
        {
          ShowAlert("LanvariaNotSatchel");
        };

        Model.OnNoSatchelsFound = () =>
        {
          ShowAlert("LanvariaNoSatchel");
        };

        Model.OnResetScan = async (s) =>
        {
          var Ok = Globals.Resources.GetStringResource("Ok");
          // Returns true only when the tapped button text equals the resolved Ok text; cancelling
          // returns false.
          return (await MainPage.Instance.DisplayActionSheet(Globals.Resources.GetStringResource("LanvariaResetScan"), Globals.Resources.GetStringResource("Cancel"), Globals.Resources.GetStringResource(Ok)) == Ok);
        };

        Model.OnVerifyOk = async () =>
        {
          await MainPage.Instance.DisplayActionSheet(Globals.Resources.GetStringResource("LanvariaVerifyOk"), null, Globals.Resources.GetStringResource("Ok"));
        };

        Model.OnScanningChange = scanning =>
        {
          if (scanning)
          {
            Scanner.Focus();
          }
        };

        Model.Scanning = true;
      }

      // Runs only from callbacks wired inside the non-null branch, so Model is set whenever it is
      // called.
      void ShowAlert(string messageKey)
      {
        Model.OnItemAlert = () =>
        {
          Sounds.PlayAlert1Sound.Invoke();
        };

        ViewModelBase.Dispatcher(async () =>
        {
          Sounds.PlayBadScanSound?.Invoke();

          await MainPage.Instance.DisplayAlert(Globals.Resources.GetStringResource("Error"), Globals.Resources.GetStringResource(messageKey), Globals.Resources.GetStringResource("Cancel"));
          // Scanning is turned back on only after the user dismisses the alert.
          Model.Scanning = true;
        });
      }
    }
  }
}
