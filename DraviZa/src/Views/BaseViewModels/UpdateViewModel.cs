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
    /// Satchels claimed by the driver into a cage.
    /// </summary>
    public class LanvariaClaimSatchel : IdBase
    {
        public Protocol.Data._Customers.Lanvaria.ClaimSatchels Satchels { get; set; }

        internal override Task Send() => AzureRemoteService.Azure.Client.RequestLANVARIA_ClaimSatchels(Satchels);
    }

    /// <summary>
    /// Shipments claimed into a cage at the kiosk.
    /// </summary>
    public class LanvariaClaimTrips : IdBase
    {
        public Protocol.Data._Customers.Lanvaria.ClaimTrips Trips { get; set; }

        internal override Task Send() => AzureRemoteService.Azure.Client.RequestLANVARIA_ClaimTrips(Trips);
    }

    /// <summary>
    /// Returns that could not be picked up, with the reason.
    /// </summary>
    public class FutileUpdate : IdBase
    {
        public Protocol.Data._Customers.Lanvaria.Futile Futile { get; set; }

        internal override Task Send() => AzureRemoteService.Azure.Client.RequestLANVARIA_Futile(Futile);
    }

    /// <summary>
    /// Returns picked up into a satchel.
    /// </summary>
    public class SatchelUpdate : IdBase
    {
        public Protocol.Data._Customers.Lanvaria.Satchel Satchel { get; set; }

        internal override Task Send() => AzureRemoteService.Azure.Client.RequestLANVARIA_UpdateSatchel(Satchel);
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
