/*
 * Checks sign-in and session handling against the test server. It covers a right and a wrong
 * password through Azure.LogIn, a login whose timestamp token is an hour old, and a ping and a
 * preferences request made without a valid session. It also checks the round trip of time-limited
 * tokens, JSON round trips of the list request types, and the time checks for a shift that runs
 * past midnight.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using AzureRemoteService;
using Newtonsoft.Json;
using Pelrimex;
using Protocol.Data;
using Protocol.Data._Customers.Lanvaria;
using Utils;
using Xunit;

namespace DraviZa.Tests
{
	public class SignInTests
	{
		private static readonly string EndPoint = TestServer.EndPoint;

		[Fact]
		public async Task RightPasswordGivesOkAndSessionToken()
		{
			// A good sign-in also makes the returned client the global Azure.Client, which
			// Assert.Same checks below. That client's session then answers both preference
			// requests.
			var (Status, Client) = await Azure.LogIn("DROID Vsn 2.101", "Standard", "driver", "secret");
			Assert.Equal(Azure.AZURE_CONNECTION_STATUS.OK, Status);
			Assert.True(Client.AuthToken.IsNotNullOrWhiteSpace());
			Assert.Same(Client, Azure.Client);
			Assert.True((await Client.RequestDevicePreferences()).ByLocation == false);
			Assert.True((await Client.RequestPreferences()).AllowManualBarcode);
		}

		[Fact]
		public async Task WrongPasswordGivesError()
		{
			var (Status, Client) = await Azure.LogIn("DROID Vsn 2.101", "Standard", "driver", "wrong");
			Assert.Equal(Azure.AZURE_CONNECTION_STATUS.ERROR, Status);
			Assert.Null(Client);
		}

		[Fact]
		public async Task OldTimeStampGivesTimeError()
		{
			using var Client = new IdsClient(EndPoint);
			// The timestamp is an hour old in ticks, wrapped as a time-limited token like the
			// other login values, and the server is expected to answer with the TIME_ERROR string.
			var Old = DateTime.UtcNow.AddHours(-1).Ticks.ToString();
			var Reply = await Client.RequestLogin("DROID Vsn 2.101", "Standard".ToTimeLimitedToken(), "driver".ToTimeLimitedToken(),
				"secret".ToTimeLimitedToken(), "0", "User", "f", Old.ToTimeLimitedToken());
			Assert.Equal(Azure.TIME_ERROR, Reply);
		}

		[Fact]
		public async Task PingAnswersOkBeforeSignIn()
		{
			using var Client = new IdsClient(EndPoint);
			Assert.Equal("OK", await Client.RequestPing());
		}

		[Fact]
		public async Task PreferencesNeedASession()
		{
			// The second constructor argument stands as the session token here; with a made-up
			// one, RequestPreferences gives null.
			using var Client = new IdsClient(EndPoint, "not a session");
			Assert.Null(await Client.RequestPreferences());
		}

		[Fact]
		public void ExpiredTokenIsNotValid()
		{
			// A fresh token reads back as its text with true. A token made with -1 reads back as
			// not valid. Text that never was a token gives an empty string with false.
			Assert.Equal(("abc", true), "abc".ToTimeLimitedToken().FromTimeLimitedToken());
			Assert.False("abc".ToTimeLimitedToken(-1).FromTimeLimitedToken().Item2);
			Assert.Equal(("", false), "garbage".FromTimeLimitedToken());
		}

		/// <summary>
		/// The request as the server reads it: serialised as IdsClient sends it, then read back.
		/// </summary>
		private static T OverTheWire<T>(T request) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(request));

		[Fact]
		public void ListRequestsKeepTheirProgramNameOverTheWire()
		{
			var Routes = new LanvariaRoutes { Program = "Routes" };
			Routes.Add(new LanvariaRoute { PostalCode = "3000", IdsRoute = "MEL1" });
			var Zones = new Zones { ProgramName = "Zones" };
			Zones.Add(new Zone { Name = "North", ZoneId = 7 });
			var Shifts = new StaffShiftsUpdate { ProgramName = "Shifts" };
			Shifts.Add(new StaffShiftUpdate { ShiftName = "Night", OriginalName = "Late" });
			var DeleteRoutes = new LanvariaDeleteRoutes { Program = "Routes" };
			DeleteRoutes.Add("MEL1");
			var DeletePostCodes = new LanvariaDeletePostCodes { Program = "Routes" };
			DeletePostCodes.Add("3000");

			// Each list goes through OverTheWire twice, so the program name and the single item
			// are each read from their own deserialised copy.
			Assert.Equal(("Routes", "MEL1"), (OverTheWire(Routes).Program, OverTheWire(Routes).Single().IdsRoute));
			Assert.Equal(("Zones", 7), (OverTheWire(Zones).ProgramName, OverTheWire(Zones).Single().ZoneId));
			Assert.Equal(("Shifts", "Late"), (OverTheWire(Shifts).ProgramName, OverTheWire(Shifts).Single().OriginalName));
			Assert.Equal(("Routes", "MEL1"), (OverTheWire(DeleteRoutes).Program, OverTheWire(DeleteRoutes).Single()));
			Assert.Equal(("Routes", "3000"), (OverTheWire(DeletePostCodes).Program, OverTheWire(DeletePostCodes).Single()));
		}

		[Fact]
		public void EveryDayShiftOverMidnightCoversTheNight()
		{
			// A shift from 22:00 to 06:00 wraps past midnight. 23:00 and 03:00 fall inside it and
			// noon does not, and Duration gives 8 hours: 2 before midnight plus 6 after.
			var Night = new StaffShifts { new StaffShift { ShiftName = "Night", ServiceLevel = "Express", Start = new TimeSpan(22, 0, 0), End = new TimeSpan(6, 0, 0) } };
			DateTimeOffset At(int hour) => new DateTimeOffset(2026, 3, 3, hour, 0, 0, TimeSpan.Zero);
			Assert.True(ShiftExtensions.InShift(Night, "Express", At(23)));
			Assert.True(ShiftExtensions.InShift(Night, "Express", At(3)));
			Assert.False(ShiftExtensions.InShift(Night, "Express", At(12)));
			Assert.Equal(TimeSpan.FromHours(8), ShiftExtensions.Duration(DAY_OF_WEEK.ALL_DAYS, Night[0].Start, DAY_OF_WEEK.ALL_DAYS, Night[0].End));
		}
	}
}
