using System;
using System.Threading.Tasks;
using AzureRemoteService;
using Pelrimex;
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
			using var Client = new IdsClient(EndPoint, "not a session");
			Assert.Null(await Client.RequestPreferences());
		}

		[Fact]
		public void ExpiredTokenIsNotValid()
		{
			Assert.Equal(("abc", true), "abc".ToTimeLimitedToken().FromTimeLimitedToken());
			Assert.False("abc".ToTimeLimitedToken(-1).FromTimeLimitedToken().Item2);
			Assert.Equal(("", false), "garbage".FromTimeLimitedToken());
		}
	}
}
