/*
 * Receives bind results for the background service and records the binder and the bound state on
 * the activity; it starts the service and runs OnConnected only when the connected service is not
 * yet marked as started.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using DraviZa.Droid;

namespace DraviZa
{
	public class IdsDroidServiceConnection : Java.Lang.Object, IServiceConnection
 	{
		public Action<IdsDroidService> OnConnected;
		private readonly MainActivity Activity;

		public IdsDroidServiceConnection(MainActivity activity)
		{
			Activity = activity;
		}

		public void OnServiceConnected(ComponentName? name, IBinder? service)
		{
            if (service is IdsDroidServiceBinder binder)
            {
				Activity.Binder = binder;
				Activity.IsBound = true;

				// The flag stops later connections from starting the service a second time.
				if (!binder.Service.ServiceStarted)
				{
					binder.Service.ServiceStarted = true;
					Application.Context.StartService(AndroidGlobals.Background.ServiceIntent);
					OnConnected?.Invoke(binder.Service);
                }
            }
        }

		public void OnServiceDisconnected(ComponentName? name)
		{
			Activity.IsBound = false;
        }
    }
}
