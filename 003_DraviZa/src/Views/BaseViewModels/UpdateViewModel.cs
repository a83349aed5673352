using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Utils;
using XamlViewModel.Xamarin;

namespace DraviZa.Views.BaseViewModels
{
    /// <summary>
    /// An update for the server, queued until it can be sent.
    /// </summary>
    public abstract class IdBase
    {
        internal abstract Task Send();
    }

    /// <summary>
    /// The driver opened the trip.
    /// </summary>
    public class ReadByDriver : IdBase
    {
        public string TripId { get; set; } = "";

        internal override Task Send() => AzureRemoteService.Azure.Client.RequestTripReadByDriver(CurrentVersion.APP_VERSION, TripId);
    }

    /// <summary>
    /// Barcodes counted and delivered at a location.
    /// </summary>
    public class LocationDelivery : IdBase
    {
        public Protocol.Data.LocationDeliveries Deliveries { get; set; }

        internal override Task Send() => AzureRemoteService.Azure.Client.RequestLocationDeliveries(Deliveries);
    }

    /// <summary>
    /// The outbound queue: updates are sent in order while the server answers the ping, and kept
    /// until they go through.
    /// </summary>
    public abstract class UpdateViewModel : ViewModelBase
    {
        private static readonly LinkedList<IdBase> Pending = new LinkedList<IdBase>();
        private static bool Initialised, Sending;

        public static void InitialiseUpdates()
        {
            if (!Initialised)
            {
                Initialised = true;
                Globals.Service.OnPing += OnPingResult;
            }
            SendPending();
        }

        private static void OnPingResult(object sender, bool online)
        {
            if (online)
                SendPending();
        }

        public static void UpdateFromObject(IdBase update)
        {
            lock (Pending)
                Pending.AddLast(update);
            SendPending();
        }

        private static void SendPending()
        {
            lock (Pending)
            {
                if (Sending || !MainPageViewModel.IsOnline)
                    return;
                Sending = true;
            }
            Tasks.RunVoid(() =>
            {
                try
                {
                    while (true)
                    {
                        IdBase Update;
                        lock (Pending)
                        {
                            if (Pending.Count == 0)
                                return;
                            Update = Pending.First.Value;
                        }
                        Update.Send().Wait();
                        lock (Pending)
                            Pending.RemoveFirst();
                    }
                }
                finally
                {
                    lock (Pending)
                        Sending = false;
                }
            });
        }
    }
}
