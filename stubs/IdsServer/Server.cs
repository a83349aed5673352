// Replacement of the server that the app's IdsClient talks to (see Program.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Protocol.Data;
using Utils;

namespace IdsServer
{
	public class Carrier
	{
		public Dictionary<string, string> Users { get; set; } = new Dictionary<string, string>();
		public Preferences Preferences { get; set; } = new Preferences();
		public DevicePreferences DevicePreferences { get; set; } = new DevicePreferences();
	}

	public class Data
	{
		public Dictionary<string, Carrier> Carriers { get; set; } = new Dictionary<string, Carrier>(StringComparer.OrdinalIgnoreCase);
	}

	public class Session
	{
		public string CarrierId = "";
		public string UserName = "";
		public Carrier Carrier;
	}

	/// <summary>
	/// POST Actions/xyzzy.ajax/{action}?Auth=: the body is the JSON of the request, the reply the
	/// JSON of the response. Every action but Login, Ping and ClientCrashLog needs the session token
	/// that Login issued, wrapped as a time-limited token.
	/// </summary>
	public class Server
	{
		public const int ALLOWED_CLOCK_DIFFERENCE_IN_MINUTES = 5;

		public readonly Data Data;
		public readonly List<CrashReport> CrashReports = new List<CrashReport>();
		/// <summary>
		/// The positions that each driver's device sent, by carrier and user.
		/// </summary>
		public readonly Dictionary<(string, string), List<GpsPoint>> Tracks = new Dictionary<(string, string), List<GpsPoint>>();
		private readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
		private readonly Dictionary<string, Func<Session, string, object>> Actions;
		private readonly object Lock = new object();

		public Server(Data data)
		{
			Data = data;
			Actions = new Dictionary<string, Func<Session, string, object>>
			{
				["Login"] = (_, body) => Login(JsonConvert.DeserializeObject<Dictionary<string, string>>(body)),
				["Ping"] = (_, _) => "OK",
				["ClientCrashLog"] = (_, body) =>
				{
					var Report = JsonConvert.DeserializeObject<CrashReport>(body);
					CrashReports.Add(Report);
					Console.WriteLine($"Crash report from {Report.Account}/{Report.User}: {Report.CrashData}");
					return "";
				},
				["Preferences"] = (s, _) => s.Carrier.Preferences,
				["DevicePreferences"] = (s, _) => s.Carrier.DevicePreferences,
				["Gps"] = (s, body) =>
				{
					var Key = (s.CarrierId, s.UserName);
					if (!Tracks.TryGetValue(Key, out var Track))
						Tracks[Key] = Track = new List<GpsPoint>();
					Track.AddRange(JsonConvert.DeserializeObject<GpsPoints>(body));
					return "";
				}
			};
		}

		private static readonly HashSet<string> NoSessionActions = new HashSet<string> { "Login", "Ping", "ClientCrashLog" };

		/// <summary>
		/// Returns the status code and the reply body.
		/// </summary>
		public (int, string) Execute(string action, string auth, string body)
		{
			if (!Actions.TryGetValue(action, out var Handler))
				return (StatusCodes.Status404NotFound, "");
			lock (Lock)
			{
				var (Token, Valid) = (auth ?? "").FromTimeLimitedToken();
				Sessions.TryGetValue(Token, out var Session);
				if ((!Valid || Session == null) && !NoSessionActions.Contains(action))
					return (StatusCodes.Status401Unauthorized, "");
				return (StatusCodes.Status200OK, JsonConvert.SerializeObject(Handler(Session, body)));
			}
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
			Sessions[Token] = new Session { CarrierId = CarrierId.Trim(), UserName = UserName.Trim(), Carrier = Carrier };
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
				var Body = await new StreamReader(Request.Body).ReadToEndAsync();
				var (Status, Reply) = Server.Execute(action, Request.Query["Auth"], Body);
				context.Response.StatusCode = Status;
				context.Response.ContentType = "application/json";
				await context.Response.WriteAsync(Reply);
			});
			return App;
		}
	}
}
