/*
 * Tracks the device position for the service and publishes it to Globals.Gps while GPS is enabled
 * in the settings. The constructor picks a provider, opens the location settings if none is
 * usable, starts a background wait that registers for updates once a provider is enabled, and
 * starts a 30-second timer. Each fix is stored and published at once, and the timer publishes the
 * last fix again when no new one has arrived for 30 seconds. Dispose unregisters the updates and
 * clears Manager, which also ends the background wait.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using DraviZa.Droid;
using Java.Lang;
using Protocol.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using AndroidGlobals = DraviZa.Droid.AndroidGlobals;
using Timer = System.Timers.Timer;

namespace DraviZa
{
    public class LocationProvider : Java.Lang.Object, ILocationListener
    {
        private const int DEFAULT_LOCATION_TICK_IN_SECONDS = 30;

        private readonly Criteria CriteriaForLocationService = new Criteria
        {
            Accuracy = Accuracy.Fine
        };

        /// <summary>
        /// Volatile because the background wait writes it and the UI-thread callback that registers
        /// for updates reads it.
        /// </summary>
        private volatile string Provider = "";
        private double LastLat;
        private double LastLong;
        private readonly Timer LocationTimer;
        LocationManager Manager;

        protected override void Dispose(bool disposing)
        {
            // Releases only while Manager is still set, so a second dispose does nothing more;
            // clearing Manager also ends the WaitProvider loop and turns its pending registration
            // into a no-op.
            if (disposing && Manager != null)
            {
                Manager.RemoveUpdates(this);
                Manager.Dispose();
                Manager = null;
                LocationTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        public LocationProvider(Context context)
        {
            Manager = (LocationManager)context.GetSystemService(Context.LocationService);
            GetProvider();
            if(string.IsNullOrEmpty(Provider) || !Manager.IsProviderEnabled(Provider))
            {
                // Skipped when no activity is registered yet; the background wait below still
                // waits for a provider either way.
                AndroidGlobals.Debug.Activity?.RunOnUiThread(() =>
                {
                    Intent settingsIntent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
                    settingsIntent.SetFlags(ActivityFlags.NewTask);
                    context.StartActivity(settingsIntent);
                });
            }

            WaitProvider();

            // Fires every 30 s; a zero latitude or longitude is treated as no fix yet, so nothing
            // is published before the first fix.
            LocationTimer = new Timer(DEFAULT_LOCATION_TICK_IN_SECONDS * 1000);
            LocationTimer.Elapsed += (_, _) =>
            {
                if (LastLat != 0 && LastLong != 0)
                    RaiseNewPosition();
            };
            LocationTimer.Start();
        }
    
        private void RaiseNewPosition()
        {
            // Nothing is published while GPS is disabled in the settings, but the stored
            // coordinates are still kept.
            if (Globals.Settings.GpsEnabled)
                Globals.Gps.CurrentGpsPoint =
                    new GpsPoint
                        {
                            LocalDateTime = DateTimeOffset.Now, 
                            Latitude = LastLat, 
                            Longitude = LastLong
                        };
        }

        private void GetProvider()
        {                
            // For a version number of 412 or less (for example "4.1.2") the GPS provider is used
            // directly; otherwise the first enabled provider that meets the fine-accuracy criteria
            // is chosen, or an empty string if there is none.
            if(AndroidGlobals.Android.VersionAsInt <= 412)
            {
                Provider = LocationManager.GpsProvider;
                return;
            }
            IList<string> providers = Manager.GetProviders(CriteriaForLocationService, true);
            Provider = providers.Any() ? providers.First() : string.Empty;
        }
        
        private void WaitProvider()
        {
            // Polls every 100 ms until a provider is enabled or Manager is cleared, then waits for
            // the activity because the registration runs on the UI thread, with a 1500 ms minimum
            // interval and a 1 m minimum distance.
            Task.Run(() =>
            {
                while (Manager != null)
                {
                    GetProvider();
                    if (!string.IsNullOrWhiteSpace(Provider) && Manager.IsProviderEnabled(Provider))
                            break;
                    System.Threading.Thread.Sleep(100);
                }

                var act = AndroidGlobals.Debug.Activity;
                while (act == null)
                {
                    System.Threading.Thread.Sleep(100);
                    act = AndroidGlobals.Debug.Activity;
                }

                act.RunOnUiThread(() =>
                {
                    Manager?.RequestLocationUpdates(Provider, 1500, 1f, this);
                });
            });
    }
        
        public void OnLocationChanged(Location location)
        {
            LastLat = location.Latitude;
            LastLong = location.Longitude;

            // Restarting the timer moves the next repeat publish to 30 s after this fix.
            LocationTimer.Stop();
            LocationTimer.Start();
            
            RaiseNewPosition();
        }

        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }
    }
}
