// Replacement of the app's update server (see Program.cs).
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace UpdateServer
{
	/// <summary>
	/// GET /{channel}/{appName}/version: the text in {folder}/{channel}/{appName}/version.
	/// GET /{channel}/{appName}/{file}: the bytes of {folder}/{channel}/{appName}/{file}.
	/// A file that is not there gives 404.
	/// </summary>
	public static class Server
	{
		public static WebApplication Create(string[] args, string folder)
		{
			var App = WebApplication.CreateBuilder(args).Build();
			App.MapGet("/{channel}/{appName}/{file}", (string channel, string appName, string file) =>
			{
				var FilePath = Path.GetFullPath(Path.Combine(folder, channel, appName, file));
				if (!File.Exists(FilePath))
					return Results.NotFound();
				return Results.File(FilePath, file == "version" ? "text/plain" : "application/vnd.android.package-archive");
			});
			return App;
		}
	}
}
