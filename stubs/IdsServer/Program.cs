// Replacement of the server that the app's IdsClient talks to: serves the actions that the app's
// jobs call, from the data in Data.json, with its state kept in memory.
// Start: dotnet run --project stubs/IdsServer --urls http://127.0.0.1:5080

IdsServer.Server.Create(args, System.IO.Path.Combine(System.AppContext.BaseDirectory, "Data.json")).Run();
