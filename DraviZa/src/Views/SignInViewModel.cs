/*
 * Drives the driver sign-in screen. The Login command is enabled only while the device is online
 * and account, user name and password are all non-empty, and this is recomputed whenever any of
 * them changes. Login sends the app version, account, trimmed user name and password to the remote
 * LogIn, and treats a non-zero client slot as debug mode. Refused or time-rejected sign-ins are
 * reported through view-supplied actions. On success it reloads preferences, fills user and main
 * page state, starts updates, reruns the last program and shows the menu.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using AzureRemoteService;
using Globals;
using CommandViewModel;
using XamlViewModel.Xamarin;
using Utils;

using static AzureRemoteService.Azure.AZURE_CONNECTION_STATUS;
using DraviZa.Views.BaseViewModels;

namespace DraviZa.Views
{
  using Modifications;
  using _Standard.Menu;

  public class SignInViewModel : PingViewModel
  {
    public bool OnLine
    {
      // Starts false until the constructor seeds it from the main page's online state.
      get => Get( value: false );
      set => Set( value );
    }

    [Setting]
    public string Account
    {
      get => Get( value: "" );
      set => Set( value );
    }

    [Setting]
    public string UserName
    {
      get => Get( value: "" );
      set => Set( value );
    }

    public string Password
    {
      get => Get( value: "" );
      set => Set( value );
    }

    public bool SignInEnabled
    {
      get => Get( value: false );
      set => Set( value );
    }

    /// <summary>
    /// The view assigns these; each is invoked with ?. so an unassigned one is silently skipped.
    /// </summary>
    public Action DisplayTimeError;
    public Action DisplayInvalidSignIn;
    public Action SignInComplete;

    public ICommand Login => Commands[ "Login" ];

    public bool CanExecute_Login() => SignInEnabled;

    [DependsUpon( nameof(OnLine) )]
    [DependsUpon( nameof(Account) )]
    [DependsUpon( nameof(UserName) )]
    [DependsUpon( nameof(Password) )]
    public void EnableSignIn()
    {
      // Example: online, account "A", user "B", password "" gives false. Whitespace-only values
      // pass here because only emptiness is checked.
      SignInEnabled = OnLine && !string.IsNullOrEmpty( Account ) && !string.IsNullOrEmpty( UserName ) && !string.IsNullOrEmpty( Password );
    }

    public async Task Execute_Login()
    {
      // In design mode the command does nothing.
      if( !IsInDesignMode )
      {
        // Disabled for the whole round trip so a second tap cannot start a parallel login; it is
        // re-enabled at the end of every path.
        SignInEnabled = false;

        // The trimmed name is sent to the server, stored in Users.UserName and capitalised for the
        // driver name; account and password go through untrimmed.
        var UName = UserName.Trim();

        bool DebugSlot;
        Azure.AZURE_CONNECTION_STATUS ConnectionStatus;

        try
        {
          // The second element of the returned tuple is discarded.
          var Status = await Azure.LogIn( CurrentVersion.APP_VERSION, Account, UName, Password );
          ( ConnectionStatus, _ ) = Status;

          // A non-zero client slot sets both the global testing flag and the local flag later
          // passed to the main page as DebugServer.
          Globals.Debug.Testing = DebugSlot = Azure.Client.ClientSlot != 0;
        }
        catch( Exception E )
        {
          Console.WriteLine( E );
          // A failed call is reported like a refused sign-in, and the button is enabled again so
          // the driver can retry.
          DisplayInvalidSignIn?.Invoke();
          SignInEnabled = true;
          return;
        }

        switch( ConnectionStatus )
        {
          case ERROR:
            DisplayInvalidSignIn?.Invoke();
            break;
          case TIME_ERROR:
            DisplayTimeError?.Invoke();
            break;

          // OK is the only status left: a successful sign-in.
          default:
            // UpdatePreferences returns true unless it throws, so this block runs on every
            // successful sign-in that gets this far.
            if( await UpdatePreferences() )
            {
              Users.CarrierId = Account;
              Users.UserName = UName;
              Applications.Programs = Users.Programs;

              // The main page may not exist yet, in which case its debug and driver name fields
              // are left alone.
              if( MainPageViewModel.Instance != null )
              {
                var MVM = MainPageViewModel.Instance;
                MVM.DebugServer = DebugSlot;
                MVM.DriverName = Strings.Capitalise( UName );
              }

              BaseViewModels.UpdateViewModel.InitialiseUpdates();

              SignInComplete?.Invoke();

              // A fresh SaveSettingsViewModel is created only to read the saved LastProgram.
              Applications.RunProgram( new SaveSettingsViewModel().LastProgram );

              Applications.ShowMenu = true;
              SaveSettings();
            }

            break;
        }

        // Reached after ERROR, TIME_ERROR and OK alike.
        SignInEnabled = true;
      }
    }

    public SignInViewModel()
    {
      // Each ping updates OnLine, and through DependsUpon this recomputes SignInEnabled.
      OnPing += ( _, online ) => { OnLine = online; };
      OnLine = MainPageViewModel.IsOnline;
    }

    /// <summary>
    /// Runs on the thread pool: it resets preferences, then copies the two barcode options onto the
    /// main page if one exists.
    /// </summary>
    internal static Task< bool > UpdatePreferences()
    {
      return Task.Run( () =>
                       {
                         Preferences.ResetPreferences();

                         var mVm = MainPageViewModel.Instance;

                         if( mVm != null )
                         {
                           mVm.AllowManualBarcode = Preferences.AllowManualBarcode;
                           mVm.AllowThirdPartyScanner = Preferences.AllowDynamsoftBarcodeReader;
                         }

                         return true;
                       } );
    }
  }
}
