using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AzureRemoteService;
using Pelrimex;
using Protocol.Data;
using Utils;
using XamlViewModel.Xamarin;

namespace DraviZa.Views.BaseViewModels
{
    /// <summary>
    /// The trips of one driver, shared by every view: loaded from the server, kept up to date by
    /// the server's feed, and changed by the driver's pickups and deliveries.
    /// </summary>
    public abstract class TripsBaseViewModelInstance : IDisposable
    {
        private readonly string UserName;
        private Azure.InternalClient ListeningClient;

        /// <summary>
        /// The store of the driver signed in now; the server's feed goes to it.
        /// </summary>
        private static TripsBaseViewModelInstance Current;

        public Dictionary<string, Trip> Trips { get; } = new Dictionary<string, Trip>();
        public ServiceLevelColours ServiceLevelColours { get; private set; } = new ServiceLevelColours();

        protected TripsBaseViewModelInstance(string userName)
        {
            UserName = userName;
            Current = this;
        }

        protected virtual void OnUpdateTrips(Dictionary<string, Trip> trips)
        {
        }

        protected virtual void OnRemoveTrip(string tripId)
        {
        }

        protected virtual void OnStatusUpdated(Trip trip)
        {
        }

        /// <summary>
        /// Loads the driver's trips and tells the views; the first call of each sign-in also starts
        /// the feed.
        /// </summary>
        public void GetTripsForDriver() => Tasks.RunVoid(() =>
        {
            var Client = Azure.Client;
            ServiceLevelColours = Client.RequestGetServiceLevelColours().Result ?? ServiceLevelColours;
            var List = Client.RequestGetTripsForDriver(UserName).Result;
            if (List != null)
            {
                lock (Trips)
                {
                    Trips.Clear();
                    foreach (var Trip in List)
                        Trips[Trip.TripId] = Trip;
                }
            }
            lock (Trips)
            {
                if (ListeningClient != Client)
                {
                    ListeningClient = Client;
                    Client.ListenTripUpdate("Driver", UserName, "24", messages => Current?.OnTripUpdateMessages(messages));
                }
            }
            ViewModelBase.Dispatcher(() => OnUpdateTrips(Trips));
        });

        /// <summary>
        /// A trip from the feed is new, changed or moved on; a removal drops it.
        /// </summary>
        private void OnTripUpdateMessages(List<TripUpdateMessage> messages) => ViewModelBase.Dispatcher(() =>
        {
            var Added = false;
            foreach (var Message in messages)
            {
                if (Message.Trip is { } Trip)
                {
                    bool Known;
                    lock (Trips)
                    {
                        Known = Trips.ContainsKey(Trip.TripId);
                        Trips[Trip.TripId] = Trip;
                    }
                    if (Known)
                        OnStatusUpdated(Trip);
                    else
                        Added = true;
                }
                else
                    RemoveTrip(Message.RemovedTripId);
            }
            if (Added)
                OnUpdateTrips(Trips);
        });

        public void UpdateFromObject(IdBase update) => UpdateViewModel.UpdateFromObject(update);

        /// <summary>
        /// Sends the trip's next status with its proof, pieces, weight, time and position; a
        /// pickup stays on board for delivery, everything else leaves the list.
        /// </summary>
        public void PickupDeliverTrip(TripUpdate update)
        {
            var Trip = update.Trip;
            var Next = update.IsUndeliverable ? Trip.Status : Trip.IsPickup ? STATUS.PICKED_UP : STATUS.DELIVERED;
            var Now = DateTimeOffset.Now;
            var Position = Globals.Gps.CurrentGpsPoint;
            var Device = new DeviceTripUpdate(CurrentVersion.APP_VERSION)
            {
                TripId = Trip.TripId,
                Status = Next,
                UpdateTime = Now,
                UpdateLatitude = Position.Latitude,
                UpdateLongitude = Position.Longitude,
                Pieces = Trip.Pieces,
                Weight = Trip.Weight,
                PopPod = update.PopPod ?? "",
                Reference = Trip.Reference
            };
            if (update.Signature is { } Sig)
            {
                Device.Signature = new Signature { Status = Next, Date = Now, Height = Sig.Height, Width = Sig.Width, Points = Sig.Points };
            }
            UpdateFromObject(new DeviceUpdate { Update = Device });
            if (update.ImageBytes?.Length > 0)
                UpdateFromObject(new PopPodImage { Name = Trip.TripId + (Trip.IsPickup ? "-POP." : "-POD.") + update.ImageExtension.TrimStart('.'), Bytes = update.ImageBytes });

            if (Next == STATUS.PICKED_UP && Trips.TryGetValue(Trip.TripId, out var OnBoard))
            {
                OnBoard.Status1 = STATUS.Delivery;
                OnBoard.Pieces = Trip.Pieces;
                OnBoard.Weight = Trip.Weight;
                OnStatusUpdated(OnBoard);
            }
            else
                RemoveTrip(Trip.TripId);
        }

        public void RemoveTrip(string tripId)
        {
            bool Removed;
            lock (Trips)
                Removed = Trips.Remove(tripId);
            if (Removed)
                OnRemoveTrip(tripId);
        }

        public void Dispose()
        {
            ListeningClient?.CancelTripUpdateListen();
        }
    }

    /// <summary>
    /// A trip's new status from the device.
    /// </summary>
    public class DeviceUpdate : IdBase
    {
        public DeviceTripUpdate Update;

        internal override System.Threading.Tasks.Task Send() => Azure.Client.RequestUpdateTripFromDevice(Update);
    }

    /// <summary>
    /// The POP/POD photo of a trip, named after the trip and the leg.
    /// </summary>
    public class PopPodImage : IdBase
    {
        public string Name;
        public byte[] Bytes;

        internal override System.Threading.Tasks.Task Send() => Azure.Client.RequestUploadPopPodImage(new NamedStream { Name = Name, Stream = new MemoryStream(Bytes) });
    }
}
