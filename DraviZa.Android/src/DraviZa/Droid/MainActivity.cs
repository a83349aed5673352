/*
 * Hosts the Xamarin.Forms application as the launcher activity and wires platform hooks into the
 * shared Globals: sounds, keyboard visibility, orientation, the barcode scanner factory, and
 * saving and launching downloaded update packages. OnCreate starts a chain of permission requests
 * in which each step's completion callback starts the next one, ending in binding and starting the
 * background service that owns location tracking. Permission results come back through
 * OnRequestPermissionsResult, which either runs the stored next step or shows a dialog that closes
 * the activity. Key events are intercepted to debounce and consume the back key and to pass
 * shoulder buttons and printable characters to the shared keyboard events.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using Globals;
using Protocol.Data;
using JetBrains.Annotations;
using Timer = System.Timers.Timer;

namespace DraviZa.Droid
{
	[Activity(Label = "IDS Mobile", Icon = "@mipmap/icon", Theme = "@style/SplashScreen", MainLauncher = true, 
		AlwaysRetainTaskState = true, LaunchMode = LaunchMode.SingleTop, ClearTaskOnLaunch = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// The values double as permission request codes (0 to 4 in declaration order) and are cast
        /// back in OnRequestPermissionsResult.
        /// </summary>
        private enum PERMISSIONS
        {
            LOCATION_PERMISSION_REQUEST,
            STORAGE_REQUEST,
            INSTALL_REQUEST,
            NO_DOZE,
            CAMERA
        }
		
		public static MainActivity Instance { get; private set; }

        /// <summary>
        /// Set by OnPause and cleared by OnResume; the wait in GetPermissions polls it to detect
        /// the user leaving for the settings screen and coming back.
        /// </summary>
        private bool Paused;
        
        /// <summary>
        /// Non-null for 500 ms after a back press is forwarded, and further back presses are
        /// ignored while it exists.
        /// </summary>
        private static Timer BackDebounceTimer;

        /// <summary>
        /// Continuation for the pending permission request; AskPermission overwrites it, so it
        /// always refers to the latest request.
        /// </summary>
        private Action NextPermissionCallback;
        
        [UsedImplicitly] private static IdsDroidService Service;
        public IdsDroidServiceBinder Binder;
        public bool IsBound;
		/// <summary>
		/// Static so that a recreated activity loads the same App instance again instead of
		/// building a new one.
		/// </summary>
		private static App AppInstance;

        protected override void OnPause()
        {
            Paused = true;
            base.OnPause();
        }

        protected override void OnResume()
        {
            Paused = false;
            base.OnResume();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set first so that ConvertPixelsToDp and the location code can reach this activity
            // from this point on.
            Instance = this;
            AndroidGlobals.Debug.Activity = this;

            base.OnCreate(savedInstanceState);
            
            // Initialise Essentials
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            
            InitOrientation();
            Globals.Sounds.InitSounds();
            
            Keyboard.ShowHide = show => { Globals.Keyboard.Show = show; };
            // Replaces any existing file with the downloaded bytes; failures are logged and
            // rethrown to the caller of the hook.
            Updates.OnSaveUpdate = (filename, _, bytes) =>
            {
                try
                {
                    string path = DownloadsFile(filename).AbsolutePath;
                    System.IO.File.Delete(path);
                    System.IO.File.WriteAllBytes(path, bytes);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw;
                }
            };
            // Launches the package installer for an update saved earlier; it does nothing when the
            // file is missing and only logs failures.
            Updates.OnRunUpdate = filename =>
            {
                try
                {
                    Java.IO.File apkFile = DownloadsFile(filename);
                    if (apkFile.Exists())
                    {
                        Intent intent;
                        Android.Net.Uri contentUri;

                        // From major version 7 a FileProvider content URI is used, with read
                        // permission granted to the installer; older versions pass a plain file
                        // URI.
                        if (AndroidGlobals.Android.MajorVersion >= 7)
                        {
                            intent = new Intent("android.intent.action.INSTALL_PACKAGE");
                            contentUri = FileProvider.GetUriForFile(this, "com.idsapp.fileprovider", apkFile);
                        }
                        else
                        {
                            intent = new Intent(Intent.ActionView);
                            contentUri = Android.Net.Uri.FromFile(apkFile);
                        }
                        intent.SetDataAndType(contentUri, "application/vnd.android.package-archive");
                        intent.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission | ActivityFlags.NewTask);
                        StartActivity(intent);    
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            };

            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Starts the asynchronous permission chain; the Forms initialisation below goes ahead
            // without waiting for it.
            GetPermissions();
            
            // Stored as a delegate so shared code can create the scanner later, bound to this
            // activity.
            global::Globals.BarcodeScanners.InitDynamSoftScanner = testing => new BarcodeScanners.DynamsoftBarcodeScannerInterfaced(new DynamsoftBarcodeScanner.BarcodeScanner(this, testing));
            
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(AppInstance ??= new App());
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Only the first result is inspected, and an empty result array counts as a denial; a
            // denial for a known code shows the closing dialog and the stored callback is not run,
            // so the chain stops.
            if (grantResults != null && (grantResults.Length == 0 || grantResults[0] == Android.Content.PM.Permission.Denied))
            {
                var action = (PERMISSIONS)requestCode switch
                {
                    PERMISSIONS.CAMERA => "Camera",
                    PERMISSIONS.LOCATION_PERMISSION_REQUEST => "GPS",
                    PERMISSIONS.STORAGE_REQUEST => "Storage",
                    PERMISSIONS.INSTALL_REQUEST => "Install",
                    PERMISSIONS.NO_DOZE => "Disable Battery Optimisation",
                    _ => null
                };

                // Unknown request codes are ignored and do not move the chain forward.
                if (action is null)
                    return;

                ShowErrorDialogue(action);
                return;
            }

            // A grant, or a null result array, moves on to the next step of the permission chain.
            NextPermissionCallback?.Invoke();
        }

        /// <summary>
        /// Resolves a file in the public Downloads folder and rejects any name whose canonical path
        /// leaves it, so "../x.apk" throws ArgumentException; the check is skipped when the folder
        /// cannot be resolved.
        /// </summary>
        private static Java.IO.File DownloadsFile(string filename)
        {
            Java.IO.File folder = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads);
            Java.IO.File file = new Java.IO.File(folder, filename);
            if (folder != null && !file.CanonicalPath.StartsWith(folder.CanonicalPath + Java.IO.File.Separator, StringComparison.Ordinal))
                throw new ArgumentException("Update file name must stay inside the downloads folder.", nameof(filename));
            return file;
        }
        
        /// <summary>
        /// Ask the unser for permission
        /// </summary>
        /// <param name="permission">Permission we are seeking</param>
        /// <param name="requestCode">Code to idemtify request</param>
        private void AskPermission(string[] permission, PERMISSIONS requestCode, Action completedCallback)
        {
            // Stored before the check so OnRequestPermissionsResult can continue the chain; only
            // the first permission of the group is checked, and if it is already granted the
            // callback runs at once without a request.
            NextPermissionCallback = completedCallback;
            
            // Check to see if we already have the permission
            if (CheckSelfPermission(permission[0]) != Android.Content.PM.Permission.Granted)
                RequestPermissions(permission, (int)requestCode);
            else
                completedCallback();
        }
        
        /// <summary>
        /// Binds through the application context with AutoCreate; once connected, the callback
        /// keeps the service reference and also starts it as a started service.
        /// </summary>
        private void DoService()
        {
            AndroidGlobals.Background.ServiceIntent = new Intent(this, typeof(IdsDroidService));
            AndroidGlobals.Background.Connection = new IdsDroidServiceConnection(this)
            {
                OnConnected = service =>
                {
                    Service = service;
                    StartService(AndroidGlobals.Background.ServiceIntent);
                }
            };
            ApplicationContext?.BindService(AndroidGlobals.Background.ServiceIntent, AndroidGlobals.Background.Connection, Bind.AutoCreate);
        }

        /// <summary>
        /// The steps run in this order: battery-optimisation exemption (version 6 and up), allowing
        /// unknown install sources through settings (8 and up), the install permission request (7
        /// only), then camera, storage and location, and finally DoService.
        /// </summary>
        private void GetPermissions()
        {
            int majorVersion = AndroidGlobals.Android.MajorVersion;

            // Nested callbacks make each request start only after the previous one completes.
            System.Action oreoPermissions = () =>
            {
                AskPermission(
                    new[] { Android.Manifest.Permission.Camera, global::Android.Manifest.Permission.CaptureVideoOutput }, 
                    PERMISSIONS.CAMERA, () => 
                        AskPermission(
                            new []{ Android.Manifest.Permission.WriteExternalStorage, Android.Manifest.Permission.ReadExternalStorage },
                            PERMISSIONS.STORAGE_REQUEST, () => 
                                AskPermission(
                                    new []{ Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation },
                                    PERMISSIONS.LOCATION_PERMISSION_REQUEST, DoService)));
            };

            System.Action installPermission = () =>
            {
                // Only major version 7 requests the install permission at runtime here; other
                // versions go straight to the camera step.
                if (majorVersion == 7)
                    AskPermission(new[] { Android.Manifest.Permission.RequestInstallPackages }, PERMISSIONS.INSTALL_REQUEST, oreoPermissions);
                else
                    oreoPermissions();
            };

            // Declared async void so it can await the settings round-trip while still being passed
            // as a plain callback.
            async void oreoInstall()
            {
                if (majorVersion >= 8 && PackageManager != null && !PackageManager.CanRequestPackageInstalls())
                {
                    Intent intent = new Intent(global::Android.Provider.Settings.ActionManageUnknownAppSources);
                    intent.SetData(global::Android.Net.Uri.Parse("package:" + PackageName));
                    StartActivity(intent);

                    // Waits off the UI thread, polling once a second, first until the settings
                    // screen pauses the activity and then until the activity resumes, and then
                    // checks the permission again.
                    bool allowed = await System.Threading.Tasks.Task.Run(() =>
                    {
                        while (!Paused)
                            System.Threading.Thread.Sleep(1000);

                        while (Paused)
                            System.Threading.Thread.Sleep(1000);

                        return PackageManager.CanRequestPackageInstalls();
                    });

                    // A refusal shows the closing dialog and ends the chain there.
                    if (!allowed)
                    {
                        ShowErrorDialogue("Install");
                        return;
                    }
                }

                installPermission();
            }

            // Versions before 6 have no runtime permissions, so the battery step is skipped.
            if (majorVersion >= 6)
            {
                AskPermission(new[] { Android.Manifest.Permission.RequestIgnoreBatteryOptimizations }, PERMISSIONS.NO_DOZE, oreoInstall);
            }
            else
            {
                oreoInstall();
            }
        }
        
        private void ShowErrorDialogue(string text)
        {
	        AlertDialog.Builder dialogue = new AlertDialog.Builder(this);
			dialogue.SetTitle("Cannot continue");
			dialogue.SetMessage("Unable to continue without " + text + " permission.");
			// Ok closes the activity, because the app cannot continue without the refused
			// permission.
			dialogue.SetPositiveButton("Ok", (_, _) => { Finish(); });
			dialogue.Create()?.Show();
        }
        
        public override bool DispatchKeyEvent(KeyEvent e)
        {
            if (e != null)
            {
                // The back key is always consumed, whether or not AllowBackButton is set.
                if (e.KeyCode == Keycode.Back)
                {
                    if (BackButton.AllowBackButton)
                    {
                        // Both down and up events arrive here, so the timer lets one press invoke
                        // OnBackKey only once; the timer disposes and clears itself after 500 ms.
                        if (BackDebounceTimer == null)
                        {
                            BackDebounceTimer = new Timer(500);
                            BackDebounceTimer.Elapsed += (_, _) =>
                            {
                                BackDebounceTimer.Dispose();
                                BackDebounceTimer = null;
                            };
                            BackDebounceTimer.Start();

                            BackButton.OnBackKey?.Invoke();
                        }
                    }
                    return true; // disable back button    
                }
                if (e.Action == KeyEventActions.Down)
                {
                    // Shoulder buttons L1 and R1 are mapped to F8 and F9 for the shared keyboard
                    // event.
                    Keyboard.BUTTON? button = e.KeyCode switch
                    {
                        Keycode.ButtonL1 => Keyboard.BUTTON.F8,
                        Keycode.ButtonR1 => Keyboard.BUTTON.F9,
                        _ => null
                    };

                    if (button is { } pressed)
                    {
                        Keyboard.OnButtonPressData args = new Keyboard.OnButtonPressData { Button = pressed };
                        
                        Keyboard._OnButtonPress.Raise(this, args);
                        
                        // A handled event returns false and is not passed on to the base
                        // dispatcher.
                        if (args.Handled)
                            return false;
                        
                        return base.DispatchKeyEvent(e);
                    }

                    char extra = (char) e.GetUnicodeChar(e.MetaState);
                    
                    // Only printable ASCII from space to tilde is forwarded, and an unhandled
                    // character still reaches the base dispatcher below.
                    if (extra is >= (char)32 and <= (char)126) // Delete is not allowed (char)127 
                    {
                        Keyboard.OnKeyPressData eventArgs = new Keyboard.OnKeyPressData{ Key = extra };
                        
                        Keyboard._OnKeyPress.Raise(this, eventArgs);
                        
                        if (eventArgs.Handled)
                            return false;
                    }
                }
            }
            
            return base.DispatchKeyEvent(e);
        }

        private void InitOrientation()
        {
            // Shared code changes the orientation through this delegate, and any unknown value
            // lets the system choose.
            Orientation.ChangeOrientation = or =>
            {
                RequestedOrientation = or switch
                {
                    Orientation.ORIENTATION.PORTRAIT => ScreenOrientation.Portrait,
                    Orientation.ORIENTATION.LANDSCAPE => ScreenOrientation.Landscape,
                    _ => ScreenOrientation.Unspecified
                };
            };
        }
	}
}
