/*
 * Connects to a remote service on one of several endpoints, chosen by a global slot or by the
 * carrier id, and manages login, sign-out and trip-update listening. `InternalEndpointClient`
 * fixes the endpoint when it is built, and `InternalClient` adds credentials and session state on
 * top of it. `LogIn` wraps every credential in a time-limited token and unwraps the reply to get
 * the auth token. The static `LogIn` swaps the new client into the shared `Client` only on
 * success. The old shared client is disposed later rather than at once.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Pelrimex;
using Protocol.Data;
using Utils;

namespace AzureRemoteService
{
	public static class Extensions
	{
		public const string DEBUG_PREFIX = "Test";

		/// <summary>
		/// Only the text after the last '/' or '\' is tested, so "C:\data\TestFoo" gives "TestFoo"
		/// and is debug, while a bare "Test" is not.
		/// </summary>
		public static bool IsDebug( this string account )
		{
			{
				int k = Math.Max( account.LastIndexOf( '/' ), account.LastIndexOf( '\\' ) );
				if ( k >= 0 )
					account = account.Substring( k + 1 );
			}

			return ( account.Compare( DEBUG_PREFIX, StringComparison.OrdinalIgnoreCase ) != 0 ) && account.StartsWith( DEBUG_PREFIX, StringComparison.OrdinalIgnoreCase );
		}
	}

	public class Azure
	{
		public enum SLOT
		{
			PRODUCTION,
			ALPHAC,
			BETA,
			ALPHA_TRW
		}

		public static SLOT Slot = SLOT.PRODUCTION;

		public static readonly string PRODUCTION_END_POINT = Environment.GetEnvironmentVariable( "IDS_END_POINT" ) ?? "https://production.example/";
		public const string ALPHA_TRW_END_POINT = "https://alpha-trw.example";
		public const string ALPHAC_END_POINT = "https://alpha-c.example";
		public const string BETA_END_POINT = "https://beta.example";

		public class InternalEndpointClient : IdsClient
		{
			public SLOT ClientSlot
			{
				get
				{
					// The slot is read back from the endpoint string, so any endpoint that matches
					// none of the fixed constants reports PRODUCTION.
					switch ( EndPoint )
					{
						case ALPHAC_END_POINT: return SLOT.ALPHAC;
						case ALPHA_TRW_END_POINT: return SLOT.ALPHA_TRW;
						case BETA_END_POINT: return SLOT.BETA;
						default: return SLOT.PRODUCTION;
					}
				}
			}

			protected static string GetEndpoint( string carrierId )
			{
				// A non-production global `Slot` overrides the carrier id, which is then ignored.
				switch ( Slot )
				{
					case SLOT.ALPHA_TRW: return ALPHA_TRW_END_POINT;
					case SLOT.ALPHAC: return ALPHAC_END_POINT;
					case SLOT.BETA: return BETA_END_POINT;
				}

				carrierId = carrierId.TrimToUpper();

				// Named cases are tested before the default, so "PMLTEST" stays on production even
				// though it ends in TEST. "MYTEST" goes to the alpha-trw endpoint by the default
				// rule.
				switch ( carrierId )
				{
                    case "": return PRODUCTION_END_POINT;
					case "CORAL": return BETA_END_POINT;
					case "JOHNDOE": return ALPHA_TRW_END_POINT;
					case "PMLTEST": return PRODUCTION_END_POINT;
					case "JANEDOE": return ALPHAC_END_POINT;
                    default:
                        return ( carrierId.StartsWith( "TEST", StringComparison.OrdinalIgnoreCase ) || carrierId.EndsWith( "TEST", StringComparison.OrdinalIgnoreCase ) ) ? ALPHA_TRW_END_POINT: PRODUCTION_END_POINT;
                }
			}
			public InternalEndpointClient( string endPoint )
				: base( endPoint, 300 )
			{
				EndPoint = endPoint;
			}

			/// <summary>
			/// This is set once in the constructor, so a client keeps its endpoint even if `Slot`
			/// changes later.
			/// </summary>
			protected readonly string EndPoint;
		}

		public static bool NoListeners
		{
			get
			{
				lock ( LockObject )
				{
					return _NoListeners;
				}
			}
			set
			{
				lock ( LockObject )
				{
					_NoListeners = value;
				}
			}
		}

		/// <summary>
		/// 7 * 24 * 60 * 60 = 604800 seconds, which is one week. It is used as the lifetime of
		/// tokens made by `GetAuthTokenCallback`.
		/// </summary>
		public const int ENCRYPTION_TIMEOUT_IN_SECONDS = 7 * 24 * 60 * 60;

		public const string TIME_ERROR = "TimeError";

		public enum AZURE_CONNECTION_STATUS
		{
			ERROR,
			TIME_ERROR,
			OK
		}

		private static bool _NoListeners;

		public static bool DebugServer { get; set; } = false;

		public class InternalClient : InternalEndpointClient
		{
			public string AuthToken
			{
				get
				{
					return AuthorisationToken;
				}
				set
				{
					if (string.IsNullOrEmpty(value))
					{
                        throw new ArgumentException("Auth token set to empty");
					}
					AuthorisationToken = value;
				}
			}

			private bool SignedIn = false;

			public readonly string ProgramName;
			public readonly string CarrierId;
			public readonly string UserName;
			public async Task SignOut()
			{
				// A request is sent only after a successful login. The finally block clears the
				// flag even when the request throws.
				if (SignedIn)
				{
					try
					{
						// The whole hours are sent, so a 26 hour session reports 26 hours.
						TimeSpan tspan = DateTimeOffset.UtcNow - SignInTime;
						await RequestSignOut(
							new SignOut()
							{
								Hours = (uint)tspan.TotalHours,
								Minutes = (byte)tspan.Minutes,
								Seconds = (byte)tspan.Seconds
							}).ConfigureAwait( false );
					}
					finally
					{
						SignedIn = false;
					}					
				}
			}

			private bool SaveInDriver = false;

			public async Task<AZURE_CONNECTION_STATUS> LogIn( string password, bool isDriver = false )
			{
				// The password and driver flag are stored before the request, so they are kept
				// even when login fails.
				SavedPassword = password;
				SaveInDriver = isDriver;

				bool debug = CarrierId.IsDebug();
			
				string timeStamp = DateTime.UtcNow.Ticks.ToString();

				Func<string, string, string, string, string, string, string, string, Task<string>> loginFunction = isDriver ? RequestLoginAsDriver : RequestLogin;

				var token = await loginFunction(
					ProgramName,
					CarrierId.ToTimeLimitedToken(),
					UserName.ToTimeLimitedToken(),
					password.ToTimeLimitedToken(),
					DateTimeOffset.Now.Offset.Hours.ToString(),
					isDriver ? "Driver" : "User",
					debug ? "t" : "f",
					timeStamp.ToTimeLimitedToken()
				);

				// Both a literal TIME_ERROR reply and a reply whose time-limited token fails to
				// validate give TIME_ERROR. An empty reply, or a valid reply holding an empty auth
				// token, gives ERROR.
				if (token != TIME_ERROR)
				{
					if( token.IsNotNullOrWhiteSpace() )
					{
						var res = token.FromTimeLimitedToken();

						var authToken = res.Item1;

						if( res.Item2 )
						{
							if (authToken.IsNotNullOrWhiteSpace())
							{
								// The whitespace check above keeps the `AuthToken` setter from
								// throwing here.
								AuthToken = authToken;

								SignInTime = DateTimeOffset.UtcNow;

								SignedIn = true;

								// `DebugServer` is static, so the most recent successful login of
								// any client sets it.
								DebugServer = debug;

								return AZURE_CONNECTION_STATUS.OK;
							}

							return AZURE_CONNECTION_STATUS.ERROR;
						}

						return AZURE_CONNECTION_STATUS.TIME_ERROR;
					}

					return AZURE_CONNECTION_STATUS.ERROR;
				}

				return AZURE_CONNECTION_STATUS.TIME_ERROR;
			}

			public void ListenTripUpdate(string connectionType, string userName, string timeToLiveHours, Action<List<TripUpdateMessage>> response)
			{
				// Nothing is subscribed while the global `NoListeners` flag is set.
				if( !Azure.NoListeners ) 
					ListenTripUpdate(EndPoint, AuthToken, connectionType, userName, timeToLiveHours, response);
			}

			public DateTimeOffset SignInTime { get; private set; } = DateTimeOffset.MinValue;
			private DateTimeOffset LastLoginTime = DateTimeOffset.MinValue;

			private string SavedPassword = "";

			public InternalClient( string programName, string carrierId, string userName )
				: base( GetEndpoint( carrierId ) )
			{
				ProgramName = programName;
				CarrierId = carrierId;
				UserName = userName;

				// An existing callback is kept, and the week-long one is installed only when none
				// is set.
				if (GetAuthTokenCallback == null)
					GetAuthTokenCallback = s => s.ToTimeLimitedToken(ENCRYPTION_TIMEOUT_IN_SECONDS);
			}
		}

		public static InternalClient Client
		{
			get
			{
				lock (ClientLock)
				{
					// On first use this creates a client with empty credentials, which resolves to
					// the production endpoint unless `Slot` overrides it.
					return _Client ?? (_Client = new InternalClient("", "", ""));
				}
			}
			private set
			{
				lock (ClientLock)
				{
					// is there an existing client?
					var clientToKill = _Client;
					if (clientToKill != null)
					{
						// Yes Kill it off after 10 minutes so any pending requests finish working
						Tasks.RunVoid(600000, () =>
						{
							try
							{
								// Exceptions from the delayed dispose are swallowed so they cannot
								// escape the background task.
								clientToKill.Dispose();
							}
							catch
							{
							}
						});
					}

					_Client = value;
				}
			}
		}

		private static InternalClient _Client;

		public static async Task<(AZURE_CONNECTION_STATUS, InternalClient)> LogInNoGlobal(string pgm, string carrierId, string userName, string password, bool isDriver = false)
		{
			var client = new InternalClient(pgm, carrierId, userName);

			var res = await client.LogIn(password, isDriver);

			// A failed client is disposed here, so callers get null instead of a client with no
			// auth token.
			if (res != AZURE_CONNECTION_STATUS.OK )
			{
				client.Dispose();
				return (res, null);
			}

			return (res, client);
		}

		public static async Task<(AZURE_CONNECTION_STATUS, InternalClient)> LogIn(string pgm, string carrierId, string userName, string password, bool isDriver = false)
		{
			var res = await LogInNoGlobal(pgm, carrierId, userName, password, isDriver).ConfigureAwait( false );

			if (res.Item1 == AZURE_CONNECTION_STATUS.OK)
			{
				// The shared client is replaced only after a successful login, so a failed login
				// leaves the current one in place.
				Client = res.Item2;
			}

			return res;
		}

		private static readonly object LockObject = new object();
		private static readonly object ClientLock = new object();
	}
}
