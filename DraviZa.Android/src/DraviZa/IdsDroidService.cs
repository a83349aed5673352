/*
 * Background service that owns the LocationProvider: the first start command creates it,
 * destroying the service disposes it, and each bind hands out a binder that gives in-process
 * clients the service instance. ServiceStarted is set by IdsDroidServiceConnection and cleared by
 * StopService.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;
using Globals;

namespace DraviZa
{
    [Service]
    public class IdsDroidService : Android.App.Service
    {
        public IBinder Binder { get; private set; }
        private Intent Intent;
        public bool ServiceStarted { get; protected internal set; }
        private LocationProvider Locations;

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Intent = intent;
            Locations ??= new LocationProvider(this);
            // Sticky asks the system to recreate the service after it has been killed.
            return StartCommandResult.Sticky;
        }

        public void StopService()
        {
            StopService(Intent);
            ServiceStarted = false;
        }

        public override void OnDestroy()
        {
            StopService();
            Locations?.Dispose();
            Locations = null;
            base.OnDestroy();
        }

        public override IBinder OnBind(Intent intent)
        {
            return Binder = new IdsDroidServiceBinder(this);
        }
    }
}
