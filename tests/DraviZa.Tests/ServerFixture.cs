using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraviZa.Tests
{
	/// <summary>
	/// The server replacement on a free loopback port, with the app's production endpoint pointed at it.
	/// </summary>
	public static class TestServer
	{
		public static readonly string EndPoint;
		public static readonly IdsServer.Server Server;

		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Start() { }

		static TestServer()
		{
			var Listener = new TcpListener(IPAddress.Loopback, 0);
			Listener.Start();
			var Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
			Listener.Stop();
			EndPoint = $"http://127.0.0.1:{Port}/";
			Environment.SetEnvironmentVariable("IDS_END_POINT", EndPoint);
			var App = IdsServer.Server.Create(new[] { "--urls", EndPoint }, Path.Combine(AppContext.BaseDirectory, "Data.json"));
			Server = App.Services.GetService(typeof(IdsServer.Server)) as IdsServer.Server;
			App.StartAsync().Wait();
		}
	}
}
