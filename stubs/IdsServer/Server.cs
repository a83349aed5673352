// Replacement of the server that the app's IdsClient talks to (see Program.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Pelrimex;
using Protocol.Data;
using Protocol.Data._Customers.Lanvaria;
using Utils;

namespace IdsServer
{
	public class Carrier
	{
		public Dictionary<string, string> Users { get; set; } = new Dictionary<string, string>();
		public Preferences Preferences { get; set; } = new Preferences();
		public DevicePreferences DevicePreferences { get; set; } = new DevicePreferences();
		/// <summary>
		/// The licence keys the carrier's devices get; the data file holds none.
		/// </summary>
		public LicenceKeys LicenceKeys { get; set; } = new LicenceKeys();
		public ServiceLevelColours ServiceLevels { get; set; } = new ServiceLevelColours();
		/// <summary>
		/// The trips the carrier starts with; the server keeps them in Server.Trips from then on.
		/// </summary>
		public List<TripUpdate> Trips { get; set; } = new List<TripUpdate>();
		/// <summary>
		/// Priority: the route names of each pharmacy, by the pharmacy's account id.
		/// </summary>
		public Protocol.Data.Customers.Priority.PriorityDeviceRoutes PharmacyRoutes { get; set; } = new Protocol.Data.Customers.Priority.PriorityDeviceRoutes();
		/// <summary>
		/// The cage barcodes that satchels and shipments are claimed into (Lanvaria).
		/// </summary>
		public List<string> Cages { get; set; } = new List<string>();
	}

	public class Data
	{
		public Dictionary<string, Carrier> Carriers { get; set; } = new Dictionary<string, Carrier>(StringComparer.OrdinalIgnoreCase);
	}

	public class Session
	{
		/// <summary>
		/// The carrier's name as Data.json spells it.
		/// </summary>
		public string CarrierId = "";
		public string UserName = "";
		public Carrier Carrier;
	}

	/// <summary>
	/// The messages for one driver's device that it has not acknowledged yet.
	/// </summary>
	public class Feed
	{
		public readonly List<IdsClient.TripUpdatePacket> Packets = new List<IdsClient.TripUpdatePacket>();
		/// <summary>
		/// Completed, and replaced, when a message is added, which wakes the waiting polls.
		/// </summary>
		internal TaskCompletionSource Arrived = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
	}

	public class Claim
	{
		public string CarrierId = "";
		public string Program = "";
		public string Driver = "";
		public string TripId = "";
	}

	/// <summary>
	/// POST Actions/xyzzy.ajax/{action}?Auth=: the body is the JSON of the request, the reply the
	/// JSON of the response. Every action but Login, Ping and ClientCrashLog needs the session token
	/// that Login issued, wrapped as a time-limited token. UploadPopPodImage comes as a multipart
	/// form; ListenTripUpdateTripUpdateMessage is held until the driver has messages or the poll
	/// time is up.
	/// </summary>
	public class Server
	{
		public const int ALLOWED_CLOCK_DIFFERENCE_IN_MINUTES = 5;
		public const string LISTEN = "ListenTripUpdateTripUpdateMessage";

		public readonly Data Data;
		public readonly List<CrashReport> CrashReports = new List<CrashReport>();
		/// <summary>
		/// The positions that each driver's device sent, by carrier and user.
		/// </summary>
		public readonly Dictionary<(string, string), List<GpsPoint>> Tracks = new Dictionary<(string, string), List<GpsPoint>>();
		/// <summary>
		/// The trips by carrier and trip id. A trip keeps its last status (DELIVERED, UNDELIVERABLE,
		/// …) after it leaves the driver's list; a deleted one is removed.
		/// </summary>
		public readonly Dictionary<string, Dictionary<string, Trip>> Trips;
		/// <summary>
		/// The device updates that changed a trip, by carrier and trip id, in order: POP/POD name,
		/// notes, signature, pieces, weight, time and position as the device sent them.
		/// </summary>
		public readonly Dictionary<(string, string), List<DeviceTripUpdate>> DeviceUpdates = new Dictionary<(string, string), List<DeviceTripUpdate>>();
		/// <summary>
		/// The messages waiting for each driver's device, by carrier and driver.
		/// </summary>
		public readonly Dictionary<(string, string), Feed> Feeds = new Dictionary<(string, string), Feed>();
		public readonly List<Claim> Claims = new List<Claim>();
		public readonly List<(string CarrierId, LocationDeliveries Deliveries)> Deliveries = new List<(string, LocationDeliveries)>();
		/// <summary>
		/// Priority: the pickups by barcode as the device sent them, each once.
		/// </summary>
		public readonly List<(string CarrierId, Protocol.Data.Customers.Priority.PickupByBarcode Pickup)> Pickups = new List<(string, Protocol.Data.Customers.Priority.PickupByBarcode)>();
		/// <summary>
		/// Lanvaria: the satchels that returns were picked up into, the futile returns, the claims
		/// into a cage (ClaimSatchels for the driver's satchels) and the kiosk verifications.
		/// </summary>
		public readonly List<(string CarrierId, Satchel Satchel)> Satchels = new List<(string, Satchel)>();
		public readonly List<(string CarrierId, Futile Futile)> Futiles = new List<(string, Futile)>();
		public readonly List<(string CarrierId, ClaimTrips Claim)> CageClaims = new List<(string, ClaimTrips)>();
		public readonly List<(string CarrierId, VerifySatchel Verify)> Verifications = new List<(string, VerifySatchel)>();
		/// <summary>
		/// The uploaded images by carrier and file name, and their file names by carrier and the
		/// trip id that the file name starts with.
		/// </summary>
		public readonly Dictionary<(string, string), byte[]> Images = new Dictionary<(string, string), byte[]>();
		public readonly Dictionary<(string, string), List<string>> TripImages = new Dictionary<(string, string), List<string>>();
		/// <summary>
		/// How long a poll of the feed waits for a message before it answers [].
		/// </summary>
		public TimeSpan PollTime { get; set; } = TimeSpan.FromSeconds(20);

		private readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
		private readonly Dictionary<string, Func<Session, string, (string Name, byte[] Bytes), object>> Actions;
		private readonly object Lock = new object();
		private long LastPacketId;

		private static readonly HashSet<STATUS> Closed = new HashSet<STATUS>
		{
			STATUS.DELIVERED, STATUS.VERIFIED, STATUS.POSTED, STATUS.INVOICED, STATUS.FINALISED, STATUS.DELETED,
			STATUS.UNDELIVERABLE, STATUS.UNPICKUPABLE, STATUS.WITHDRAWN, STATUS.FUTILE
		};

		public Server(Data data)
		{
			Data = data;
			Trips = Data.Carriers.ToDictionary(c => c.Key, c => c.Value.Trips.ToDictionary(t => t.TripId, t => new Trip(t) { O = true, LastModified = t.LastModified == default ? DateTimeOffset.Now : t.LastModified }),
				StringComparer.OrdinalIgnoreCase);
			Actions = new Dictionary<string, Func<Session, string, (string Name, byte[] Bytes), object>>
			{
				["Login"] = (_, body, _) => Login(JsonConvert.DeserializeObject<Dictionary<string, string>>(body)),
				["Ping"] = (_, _, _) => "OK",
				["ClientCrashLog"] = (_, body, _) =>
				{
					var Report = JsonConvert.DeserializeObject<CrashReport>(body);
					CrashReports.Add(Report);
					Console.WriteLine($"Crash report from {Report.Account}/{Report.User}: {Report.CrashData}");
					return "";
				},
				["Preferences"] = (s, _, _) => s.Carrier.Preferences,
				["DevicePreferences"] = (s, _, _) => s.Carrier.DevicePreferences,
				["GetLicenceKeys"] = (s, _, _) => s.Carrier.LicenceKeys,
				["Gps"] = (s, body, _) =>
				{
					var Key = (s.CarrierId, s.UserName);
					if (!Tracks.TryGetValue(Key, out var Track))
						Tracks[Key] = Track = new List<GpsPoint>();
					Track.AddRange(JsonConvert.DeserializeObject<GpsPoints>(body));
					return "";
				},
				["GetTripsForDriver"] = (s, body, _) =>
				{
					var Driver = JsonConvert.DeserializeObject<string>(body) ?? "";
					return new TripList(Trips[s.CarrierId].Values.Where(t => OnListOf(t) == Driver && Driver != "").Select(t => Copy(t, false)));
				},
				["GetServiceLevelColours"] = (s, _, _) => s.Carrier.ServiceLevels,
				["GetTrip"] = (s, body, _) =>
				{
					var Args = JsonConvert.DeserializeObject<GetTrip>(body) ?? new GetTrip();
					return Trips[s.CarrierId].TryGetValue(Args.T ?? "", out var Found) ? Copy(Found, Args.S) : new Trip();
				},
				["TripReadByDriver"] = (s, body, _) => Mark(s, body, t => t.ReadByDriver = true),
				["TripReceivedByDevice"] = (s, body, _) => Mark(s, body, t => t.ReceivedByDevice = true),
				["UpdateTripFromDevice"] = (s, body, _) => UpdateFromDevice(s, JsonConvert.DeserializeObject<DeviceTripUpdate>(body)),
				["AddUpdateTrip"] = (s, body, _) => AddUpdateTrip(s, JsonConvert.DeserializeObject<TripUpdate>(body)),
				["ClaimTrip"] = (s, body, _) =>
				{
					var Args = JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
					return ClaimTrip(s, Args.GetValueOrDefault("programName") ?? "", Args.GetValueOrDefault("driverCode") ?? "", Args.GetValueOrDefault("tripId") ?? "");
				},
				["LocationDeliveries"] = (s, body, _) =>
				{
					// A resent report is the same JSON again, and is kept once.
					var Report = JsonConvert.DeserializeObject<LocationDeliveries>(body);
					if (Report != null && !Deliveries.Any(d => d.CarrierId == s.CarrierId && JsonConvert.SerializeObject(d.Deliveries) == JsonConvert.SerializeObject(Report)))
						Deliveries.Add((s.CarrierId, Report));
					return "";
				},
				["UploadPopPodImage"] = (s, _, file) => AddImage(s, file.Name, file.Bytes),
				["LANVARIA_UpdateSatchel"] = (s, body, _) => UpdateSatchel(s, JsonConvert.DeserializeObject<Satchel>(body)),
				["LANVARIA_Futile"] = (s, body, _) => Futile(s, JsonConvert.DeserializeObject<Futile>(body)),
				["LANVARIA_ClaimSatchels"] = (s, body, _) => ClaimIntoCage(s, JsonConvert.DeserializeObject<ClaimSatchels>(body)),
				["LANVARIA_ClaimTrips"] = (s, body, _) => ClaimIntoCage(s, JsonConvert.DeserializeObject<ClaimTrips>(body)),
				["LANVARIA_VerifySatchel"] = (s, body, _) => VerifySatchel(s, JsonConvert.DeserializeObject<VerifySatchel>(body)),
				["ListenTripUpdateTripUpdateMessageAck"] = (s, body, _) =>
				{
					var Ids = JsonConvert.DeserializeObject<List<long>>(body) ?? new List<long>();
					FeedOf(s.CarrierId, s.UserName).Packets.RemoveAll(p => Ids.Contains(p.Id));
					return "";
				}
			};

			// Priority
			Actions["PriorityGetRouteNamesForDevice"] = (s, _, _) => s.Carrier.PharmacyRoutes;
			Actions["GetServiceLevels"] = (s, _, _) =>
			{
				var Levels = new ServiceLevelList();
				Levels.AddRange(s.Carrier.ServiceLevels.Select(l => l.ServiceLevel));
				return Levels;
			};
			Actions["GetTripIdsByStatusAndLocationAndServiceLevel"] = (s, body, _) =>
			{
				var Args = JsonConvert.DeserializeObject<StatusAndLocationAndServiceLevel>(body) ?? new StatusAndLocationAndServiceLevel();
				return new TripIdList(Trips[s.CarrierId].Values.Where(t => Args.Contains(t.Status1) && string.Equals(t.PickupBarcode, Args.Location, StringComparison.OrdinalIgnoreCase)
				                                                              && string.Equals(t.ServiceLevel, Args.ServiceLevel, StringComparison.OrdinalIgnoreCase)).Select(t => t.TripId));
			};
			Actions["PickupByBarcode"] = (s, body, _) => PickupByBarcode(s, JsonConvert.DeserializeObject<Protocol.Data.Customers.Priority.PickupByBarcode>(body));
		}

		private static readonly HashSet<string> NoSessionActions = new HashSet<string> { "Login", "Ping", "ClientCrashLog" };

		/// <summary>
		/// Runs read under the lock that guards the state, so that a test can look at the state
		/// while requests come in.
		/// </summary>
		public T Read<T>(Func<Server, T> read)
		{
			lock (Lock)
				return read(this);
		}

		private Session SessionOf(string auth)
		{
			var (Token, Valid) = (auth ?? "").FromTimeLimitedToken();
			return Valid && Sessions.TryGetValue(Token, out var Session) ? Session : null;
		}

		/// <summary>
		/// Returns the status code and the reply body. file is the multipart "file" part, if any.
		/// </summary>
		public (int, string) Execute(string action, string auth, string body, (string Name, byte[] Bytes) file = default)
		{
			if (!Actions.TryGetValue(action, out var Handler))
				return (StatusCodes.Status404NotFound, "");
			lock (Lock)
			{
				var Session = SessionOf(auth);
				if (Session == null && !NoSessionActions.Contains(action))
					return (StatusCodes.Status401Unauthorized, "");
				return (StatusCodes.Status200OK, JsonConvert.SerializeObject(Handler(Session, body, file)));
			}
		}

		/// <summary>
		/// The long poll: answers the driver's unacknowledged messages as soon as there are any, or
		/// [] when PollTime has passed or the request is cancelled. The lock is not held while it
		/// waits.
		/// </summary>
		public async Task<(int, string)> Listen(string auth, CancellationToken cancel)
		{
			var Until = DateTime.UtcNow + PollTime;
			while (true)
			{
				Task Arrived;
				lock (Lock)
				{
					var Session = SessionOf(auth);
					if (Session == null)
						return (StatusCodes.Status401Unauthorized, "");
					var Feed = FeedOf(Session.CarrierId, Session.UserName);
					var Left = Until - DateTime.UtcNow;
					if (Feed.Packets.Count > 0 || Left <= TimeSpan.Zero || cancel.IsCancellationRequested)
						return (StatusCodes.Status200OK, JsonConvert.SerializeObject(Feed.Packets));
					Arrived = Feed.Arrived.Task;
				}
				await Task.WhenAny(Arrived, Task.Delay(Until - DateTime.UtcNow > TimeSpan.Zero ? Until - DateTime.UtcNow : TimeSpan.Zero, cancel));
			}
		}

		private Feed FeedOf(string carrierId, string driver)
		{
			if (!Feeds.TryGetValue((carrierId, driver), out var Feed))
				Feeds[(carrierId, driver)] = Feed = new Feed();
			return Feed;
		}

		private void Push(string carrierId, string driver, TripUpdateMessage message)
		{
			var Feed = FeedOf(carrierId, driver);
			Feed.Packets.Add(new IdsClient.TripUpdatePacket { Id = ++LastPacketId, Data = message });
			Feed.Arrived.TrySetResult();
			Feed.Arrived = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
		}

		/// <summary>
		/// The driver whose list the trip is on: its driver while it is active, else "".
		/// </summary>
		private static string OnListOf(Trip trip) => trip != null && !Closed.Contains(trip.Status1) ? trip.Driver : "";

		/// <summary>
		/// A copy for a reply or a message, so that later changes do not reach it.
		/// </summary>
		private static Trip Copy(Trip trip, bool signatures) => new Trip(trip) { O = true, S = signatures ? new List<Signature>(trip.S) : new List<Signature>() };

		/// <summary>
		/// Feeds a change of the trip to the devices: the trip as it now is to the driver whose list
		/// it is on, and its removal to wasOnListOf when the trip has left that driver's list.
		/// </summary>
		private void Changed(string carrierId, string tripId, string wasOnListOf)
		{
			Trips[carrierId].TryGetValue(tripId, out var Found);
			var IsOnListOf = OnListOf(Found);
			if (IsOnListOf != "")
				Push(carrierId, IsOnListOf, new TripUpdateMessage { Trip = Copy(Found, false) });
			if (wasOnListOf != "" && wasOnListOf != IsOnListOf)
				Push(carrierId, wasOnListOf, new TripUpdateMessage { RemovedTripId = tripId });
		}

		/// <summary>
		/// Changes the trip, stamps it and feeds the change to the devices.
		/// </summary>
		private void Change(string carrierId, Trip trip, Action<Trip> change)
		{
			var WasOnListOf = OnListOf(trip);
			change(trip);
			trip.LastModified = DateTimeOffset.Now;
			Changed(carrierId, trip.TripId, WasOnListOf);
		}

		private string Mark(Session s, string body, Action<Trip> mark)
		{
			var Args = JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
			if (Trips[s.CarrierId].TryGetValue(Args.GetValueOrDefault("tripId") ?? "", out var Found))
				mark(Found);
			return "";
		}

		/// <summary>
		/// PICKED_UP puts a waiting trip on board (Delivery); DELIVERED, UNDELIVERABLE and
		/// UNPICKUPABLE close an active trip. An update that the trip has already had, or that
		/// comes after it closed, changes nothing, so a resent update is harmless.
		/// </summary>
		private string UpdateFromDevice(Session s, DeviceTripUpdate update)
		{
			var Status = update?.St == STATUS.PICKED_UP ? STATUS.Delivery : update?.St;
			if (update == null || !Trips[s.CarrierId].TryGetValue(update.T ?? "", out var Found) || Closed.Contains(Found.Status1) || Found.Status1 == Status
			    || Status is not (STATUS.Delivery or STATUS.DELIVERED or STATUS.UNDELIVERABLE or STATUS.UNPICKUPABLE))
				return "";

			if (!DeviceUpdates.TryGetValue((s.CarrierId, Found.TripId), out var Updates))
				DeviceUpdates[(s.CarrierId, Found.TripId)] = Updates = new List<DeviceTripUpdate>();
			Updates.Add(update);
			Change(s.CarrierId, Found, t =>
			{
				t.Status1 = Status.Value;
				t.Pieces = update.P;
				t.Weight = update.W;
				if (!string.IsNullOrEmpty(update.R))
					t.Reference = update.R;
				if (!string.IsNullOrEmpty(update.Pn))
					t.PickupNotes = update.Pn;
				if (!string.IsNullOrEmpty(update.Dn))
					t.DeliveryNotes = update.Dn;
				if (!string.IsNullOrEmpty(update.S?.P))
					t.S.Add(update.S);
			});
			return "";
		}

		/// <summary>
		/// Adds or replaces the trip; DELETED removes it. The signatures already taken stay.
		/// </summary>
		private string AddUpdateTrip(Session s, TripUpdate update)
		{
			if (string.IsNullOrWhiteSpace(update?.TripId))
				return "";
			var CarrierTrips = Trips[s.CarrierId];
			CarrierTrips.TryGetValue(update.TripId, out var Old);
			var WasOnListOf = OnListOf(Old);
			if (update.Status1 == STATUS.DELETED)
				CarrierTrips.Remove(update.TripId);
			else
				CarrierTrips[update.TripId] = new Trip(update) { O = true, LastModified = DateTimeOffset.Now, S = Old?.S ?? new List<Signature>() };
			Changed(s.CarrierId, update.TripId, WasOnListOf);
			return "";
		}

		/// <summary>
		/// Assigns an active trip to the driver. Claiming a trip the driver already has changes
		/// nothing.
		/// </summary>
		private string ClaimTrip(Session s, string program, string driver, string tripId)
		{
			if (driver == "" || !Trips[s.CarrierId].TryGetValue(tripId, out var Found) || Closed.Contains(Found.Status1) || Found.Driver == driver)
				return "";
			Claims.Add(new Claim { CarrierId = s.CarrierId, Program = program, Driver = driver, TripId = tripId });
			Change(s.CarrierId, Found, t => t.Driver = driver);
			return "";
		}

		/// <summary>
		/// Priority: puts the listed trips that wait for pickup on board with the driver, and keeps
		/// the pickup with its ids, the unknown ones too. A resent pickup changes nothing.
		/// </summary>
		private string PickupByBarcode(Session s, Protocol.Data.Customers.Priority.PickupByBarcode pickup)
		{
			if (pickup == null || pickup.Driver == "" || Pickups.Any(p => p.CarrierId == s.CarrierId && JsonConvert.SerializeObject(p.Pickup) == JsonConvert.SerializeObject(pickup)))
				return "";
			Pickups.Add((s.CarrierId, pickup));
			foreach (var TripId in pickup.TripIds)
			{
				if (!Trips[s.CarrierId].TryGetValue(TripId, out var Found) || Found.Status1 != STATUS.TripWillPickupSoon)
					continue;
				Change(s.CarrierId, Found, t =>
				{
					t.Status1 = STATUS.Delivery;
					t.Driver = pickup.Driver;
				});
			}
			return "";
		}

		/// <summary>
		/// Records the satchel and makes it a trip of its own (package type Satchel) holding the
		/// items picked up, from the first return's pickup to its delivery; the returns are picked
		/// up into it and leave the driver's list. A satchel already recorded is not taken again.
		/// </summary>
		private string UpdateSatchel(Session s, Satchel satchel)
		{
			var CarrierTrips = Trips[s.CarrierId];
			if (satchel == null || !satchel.S.StartsWith("AUDR") || CarrierTrips.ContainsKey(satchel.S))
				return "";
			var Returns = satchel.T.Where(id => CarrierTrips.TryGetValue(id, out var t) && !Closed.Contains(t.Status1) && t.Status1 < STATUS.PICKED_UP).Select(id => CarrierTrips[id]).ToList();
			if (Returns.Count == 0)
				return "";
			Satchels.Add((s.CarrierId, satchel));
			var First = Returns[0];
			var Items = satchel.Pa.SelectMany(p => p.I).ToList();
			CarrierTrips[satchel.S] = new Trip(First)
			{
				TripId = satchel.S, O = true, Status1 = STATUS.NEW, Driver = "", PackageType = "Satchel", Reference = string.Join(",", Returns.Select(t => t.TripId)),
				Pieces = Items.Sum(i => i.P), Weight = Items.Sum(i => i.W), Items = Items, LastModified = DateTimeOffset.Now,
				S = string.IsNullOrEmpty(satchel.Si?.P) ? new List<Signature>() : new List<Signature> { satchel.Si }
			};
			foreach (var Return in Returns)
			{
				Change(s.CarrierId, Return, t =>
				{
					t.Status1 = STATUS.PICKED_UP;
					t.Driver = "";
				});
			}
			return "";
		}

		/// <summary>
		/// Closes the open trips as FUTILE or WITHDRAWN (any other status changes nothing) and
		/// records the reason.
		/// </summary>
		private string Futile(Session s, Futile futile)
		{
			if (futile == null || futile.S is not (STATUS.FUTILE or STATUS.WITHDRAWN))
				return "";
			var Open = futile.T.Where(id => Trips[s.CarrierId].TryGetValue(id, out var t) && !Closed.Contains(t.Status1)).ToList();
			if (Open.Count == 0)
				return "";
			Futiles.Add((s.CarrierId, futile));
			foreach (var TripId in Open)
			{
				Change(s.CarrierId, Trips[s.CarrierId][TripId], t =>
				{
					t.Status1 = futile.S;
					t.PickupNotes = futile.R;
				});
			}
			return "";
		}

		/// <summary>
		/// Claims the open trips (satchels or shipments) into a cage of the carrier for the user:
		/// they go on board (Delivery) with the user as their driver. A claim with an unknown cage,
		/// or with no open trip, is not recorded.
		/// </summary>
		private string ClaimIntoCage(Session s, ClaimTrips claim)
		{
			if (claim == null || !s.Carrier.Cages.Contains(claim.C) || claim.U == "")
				return "";
			var Open = claim.T.Where(id => Trips[s.CarrierId].TryGetValue(id, out var t) && !Closed.Contains(t.Status1) && t.Status1 != STATUS.Delivery).ToList();
			if (Open.Count == 0)
				return "";
			CageClaims.Add((s.CarrierId, claim));
			foreach (var TripId in Open)
			{
				Change(s.CarrierId, Trips[s.CarrierId][TripId], t =>
				{
					t.Status1 = STATUS.Delivery;
					t.Driver = claim.U;
					if (claim is ClaimSatchels Satchels && !string.IsNullOrEmpty(Satchels.S?.P))
						t.S.Add(Satchels.S);
				});
			}
			return "";
		}

		/// <summary>
		/// Marks a satchel VERIFIED; anything that is not an open satchel changes nothing.
		/// </summary>
		private string VerifySatchel(Session s, VerifySatchel verify)
		{
			if (verify == null || !Trips[s.CarrierId].TryGetValue(verify.T ?? "", out var Found) || !string.Equals(Found.PackageType, "Satchel", StringComparison.OrdinalIgnoreCase) || Closed.Contains(Found.Status1))
				return "";
			Verifications.Add((s.CarrierId, verify));
			Change(s.CarrierId, Found, t => t.Status1 = STATUS.VERIFIED);
			return "";
		}

		/// <summary>
		/// Keeps the image by its file name, and links it to the trip whose id the name starts with
		/// (the longest such id), if there is one.
		/// </summary>
		private string AddImage(Session s, string name, byte[] bytes)
		{
			if (bytes == null)
				return "";
			Images[(s.CarrierId, name)] = bytes;
			var TripId = Trips[s.CarrierId].Keys.Where(id => id != "" && name.StartsWith(id, StringComparison.Ordinal)).OrderByDescending(id => id.Length).FirstOrDefault();
			if (TripId != null)
			{
				if (!TripImages.TryGetValue((s.CarrierId, TripId), out var Names))
					TripImages[(s.CarrierId, TripId)] = Names = new List<string>();
				if (!Names.Contains(name))
					Names.Add(name);
			}
			return "";
		}

		/// <summary>
		/// "TimeError" when a credential token has expired or the device's clock is too far from
		/// this one, "" when the carrier, user or password is wrong, else the session token.
		/// </summary>
		private string Login(Dictionary<string, string> args)
		{
			var (CarrierId, c) = args["c"].FromTimeLimitedToken();
			var (UserName, u) = args["u"].FromTimeLimitedToken();
			var (Password, p) = args["p"].FromTimeLimitedToken();
			var (Ticks, t) = args["ut"].FromTimeLimitedToken();
			if (!(c && u && p && t) || !long.TryParse(Ticks, out var DeviceTicks)
			    || Math.Abs((DateTime.UtcNow - new DateTime(DeviceTicks, DateTimeKind.Utc)).TotalMinutes) > ALLOWED_CLOCK_DIFFERENCE_IN_MINUTES)
				return AzureRemoteService.Azure.TIME_ERROR;

			if (!Data.Carriers.TryGetValue(CarrierId.Trim(), out var Carrier)
			    || !Carrier.Users.TryGetValue(UserName.Trim(), out var Pass) || Pass != Password)
				return "";

			var Token = Guid.NewGuid().ToString("N");
			var Name = Data.Carriers.Keys.First(k => string.Equals(k, CarrierId.Trim(), StringComparison.OrdinalIgnoreCase));
			Sessions[Token] = new Session { CarrierId = Name, UserName = UserName.Trim(), Carrier = Carrier };
			return Token.ToTimeLimitedToken();
		}

		public static WebApplication Create(string[] args, string dataFile)
		{
			var Server = new Server(JsonConvert.DeserializeObject<Data>(File.ReadAllText(dataFile)));
			var Builder = WebApplication.CreateBuilder(args);
			Builder.Services.AddSingleton(Server);
			var App = Builder.Build();
			App.MapPost("/Actions/xyzzy.ajax/{action}", async (HttpContext context, string action) =>
			{
				var Request = context.Request;
				var Body = "";
				(string, byte[]) Upload = default;
				if (Request.HasFormContentType)
				{
					// The file part, and the JSON as a part without a name.
					var Form = await Request.ReadFormAsync();
					Body = Form.Select(f => f.Value.ToString()).FirstOrDefault() ?? "";
					if (Form.Files.GetFile("file") is IFormFile Part)
					{
						using var Bytes = new MemoryStream();
						await Part.CopyToAsync(Bytes);
						Upload = (Part.FileName, Bytes.ToArray());
					}
				}
				else
					Body = await new StreamReader(Request.Body).ReadToEndAsync();

				int Status;
				string Reply;
				if (action == LISTEN)
				{
					using var Cancel = CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, App.Lifetime.ApplicationStopping);
					(Status, Reply) = await Server.Listen(Request.Query["Auth"], Cancel.Token);
				}
				else
					(Status, Reply) = Server.Execute(action, Request.Query["Auth"], Body, Upload);
				context.Response.StatusCode = Status;
				context.Response.ContentType = "application/json";
				await context.Response.WriteAsync(Reply);
			});
			return App;
		}
	}
}
