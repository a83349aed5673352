using System;
using System.Threading.Tasks;
using BarcodeInterface;
using WeakEvent;
using Xamarin.Forms;

namespace Globals {
   public static class Resources {
      /// <summary>
      /// The string that the app's resource dictionaries hold under the key, or the key itself.
      /// </summary>
      public static string GetStringResource( string key ) {
         return Application.Current?.Resources != null && Application.Current.Resources.TryGetValue( key, out var value ) && value is string text ? text : key;
      }
   }

   public static class Orientation {
      public enum ORIENTATION {
         PORTRAIT,
         LANDSCAPE
      }

      /// <summary>
      /// Set by the platform to turn the screen.
      /// </summary>
      public static Action<ORIENTATION> ChangeOrientation;

      private static ORIENTATION _LayoutDirection = ORIENTATION.PORTRAIT;

      public static ORIENTATION LayoutDirection {
         get => _LayoutDirection;
         set {
            _LayoutDirection = value;
            ChangeOrientation?.Invoke( value );
         }
      }
   }

   public static class BarcodeScanners {
      /// <summary>
      /// Set by the platform: makes the third-party scanner (true for a test server).
      /// </summary>
      public static Func<bool, IBarcodeScanner> InitDynamSoftScanner { get; set; }

      public static IBarcodeScanner StandardScanner { get; set; }

      private static IBarcodeScanner _DynamsoftBarcodeScanner;

      /// <summary>
      /// The third-party (camera) scanner, made once by the platform's factory.
      /// </summary>
      public static IBarcodeScanner DynamsoftBarcodeScanner => _DynamsoftBarcodeScanner ??= InitDynamSoftScanner?.Invoke( Debug.Testing );
      public static bool AllowThirdPartyScanner { get; set; }
      private static bool _UseThirdPartyScanner;

      /// <summary>
      /// Switches the camera scanner, once made, on and off with it.
      /// </summary>
      public static bool UseThirdPartyScanner {
         get => _UseThirdPartyScanner;
         set {
            _UseThirdPartyScanner = value;
            if( _DynamsoftBarcodeScanner != null )
               _DynamsoftBarcodeScanner.IsEnabled = value;
         }
      }
   }

   public static class Service {
      /// <summary>
      /// Raised after each ping with whether the server answered.
      /// </summary>
      public static WeakEventSource<bool> OnPingEvent { get; } = new WeakEventSource<bool>();

      public static event EventHandler<bool> OnPing {
         add => OnPingEvent.Subscribe( value );
         remove => OnPingEvent.Unsubscribe( value );
      }
   }

   public static class Debug {
      /// <summary>
      /// True when signed in to a server other than production.
      /// </summary>
      public static bool Testing { get; set; }
   }

   public static class Keyboard {
      public enum BUTTON {
         F8,
         F9
      }

      public class OnKeyPressData : EventArgs {
         public char Key;
         public bool Handled;
      }

      public class OnButtonPressData : EventArgs {
         public BUTTON Button;
         public bool Handled;
      }

      /// <summary>
      /// Set by the platform: shows or hides the soft keyboard.
      /// </summary>
      public static Action<bool> ShowHide { get; set; }

      /// <summary>
      /// Whether the soft keyboard is asked to show.
      /// </summary>
      public static bool Show { get; set; }

      /// <summary>
      /// Raised by the platform for the side buttons of a rugged scanner: L1 is F8, R1 is F9.
      /// </summary>
      public static readonly WeakEventSource<OnButtonPressData> _OnButtonPress = new WeakEventSource<OnButtonPressData>();

      public static event EventHandler<OnButtonPressData> OnButtonPress {
         add => _OnButtonPress.Subscribe( value );
         remove => _OnButtonPress.Unsubscribe( value );
      }

      /// <summary>
      /// Raised by the platform for each character typed on a hardware keyboard, such as a
      /// keyboard-wedge barcode scanner; a listener that takes the key sets Handled.
      /// </summary>
      public static readonly WeakEventSource<OnKeyPressData> _OnKeyPress = new WeakEventSource<OnKeyPressData>();

      public static event EventHandler<OnKeyPressData> OnKeyPress {
         add => _OnKeyPress.Subscribe( value );
         remove => _OnKeyPress.Unsubscribe( value );
      }

      private static DateTime LastTap = DateTime.MinValue;

      /// <summary>
      /// Runs the action on the second of two taps less than a second apart.
      /// </summary>
      public static void DoubleTap( Action action ) {
         var Now = DateTime.Now;
         if( ( Now - LastTap ).TotalMilliseconds < 1000 ) {
            LastTap = DateTime.MinValue;
            action();
         } else
            LastTap = Now;
      }
   }

   public static class BackButton {
      /// <summary>
      /// While true, the platform's Back key runs OnBackKey; Back never leaves the app.
      /// </summary>
      public static bool AllowBackButton { get; set; } = true;

      public static Func<Task> OnBackKey { get; set; }
   }

   public static class Settings {
      /// <summary>
      /// Whether the GPS fixes are published.
      /// </summary>
      public static bool GpsEnabled { get; set; } = true;
   }

   public static class Sounds {
      public static Action PlayBadScanSound = () => { };
      public static Action PlayWarningSound = () => { };
      public static Action PlayAlert1Sound = () => { };

      /// <summary>
      /// The sounds ring the device's bell: once for an alert, twice for a warning, three times for
      /// a bad scan.
      /// </summary>
      public static void InitSounds() {
         PlayAlert1Sound = () => Console.Write( "\a" );
         PlayWarningSound = () => Console.Write( "\a\a" );
         PlayBadScanSound = () => Console.Write( "\a\a\a" );
      }
   }

   public static class Updates {
      /// <summary>
      /// Set by the platform: saves a downloaded update (file name, version, bytes).
      /// </summary>
      public static Action<string, uint, byte[]> OnSaveUpdate { get; set; }

      /// <summary>
      /// Set by the platform: installs a saved update.
      /// </summary>
      public static Action<string> OnRunUpdate { get; set; }
   }

   public static class UnhandledExceptions {
      private static Action<Exception> _OnHandledException;

      /// <summary>
      /// Receives the exceptions that nothing else catches: those of the app domain and of tasks
      /// that nobody awaits.
      /// </summary>
      public static Action<Exception> OnHandledException {
         set {
            if( _OnHandledException == null ) {
               AppDomain.CurrentDomain.UnhandledException += ( _, e ) => _OnHandledException?.Invoke( (Exception)e.ExceptionObject );
               TaskScheduler.UnobservedTaskException += ( _, e ) => _OnHandledException?.Invoke( e.Exception );
            }
            _OnHandledException = value;
         }
      }
   }
}
