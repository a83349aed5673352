using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraviZa.Tests
{
	/// <summary>
	/// The server replacement on a free loopback port, with the app's production endpoint pointed at
	/// it, and the update server beside it. Fault answers a request in the server's place when it
	/// gives a status and body for the action.
	/// </summary>
	public static class TestServer
	{
		public static readonly string EndPoint;
		public static readonly IdsServer.Server Server;
		public static Func<string, (int, string)?> Fault = _ => null;

		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Start() { }

		private static string FreeEndPoint()
		{
			var Listener = new TcpListener(IPAddress.Loopback, 0);
			Listener.Start();
			var Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
			Listener.Stop();
			return $"http://127.0.0.1:{Port}/";
		}

		static TestServer()
		{
			EndPoint = FreeEndPoint();
			Environment.SetEnvironmentVariable("IDS_END_POINT", EndPoint);
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
			var App = IdsServer.Server.Create(new[] { "--urls", EndPoint }, Path.Combine(AppContext.BaseDirectory, "Data.json"));
			Server = App.Services.GetService(typeof(IdsServer.Server)) as IdsServer.Server;
			App.Use(async (context, next) =>
			{
				if (Fault(context.Request.RouteValues["action"]?.ToString() ?? "") is (int Status, string Body))
				{
					context.Response.StatusCode = Status;
					await context.Response.WriteAsync(Body);
				}
				else
					await next();
			});
			App.StartAsync().Wait();

			var UpdateEndPoint = FreeEndPoint();
			Environment.SetEnvironmentVariable("IDS_UPDATE_END_POINT", UpdateEndPoint);
			UpdateServer.Server.Create(new[] { "--urls", UpdateEndPoint }, Path.Combine(AppContext.BaseDirectory, "Channels")).StartAsync().Wait();
		}

		public static void Until(Func<bool> condition, string what, int seconds = 10)
		{
			if (!SpinWait.SpinUntil(condition, seconds * 1000))
				throw new TimeoutException(what);
		}
	}
}
