// Replacement of the app's update server: serves the version number and the file of each app on
// each channel from the Channels folder next to the program (see Server.cs).
// Start: dotnet run --project stubs/UpdateServer --urls http://127.0.0.1:5090

UpdateServer.Server.Create(args, System.IO.Path.Combine(System.AppContext.BaseDirectory, "Channels")).Run();
