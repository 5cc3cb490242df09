// Replacement for the church's web service and for the video channel's API: serves the JSON
// files of its data folder on the routes the app's clients call, and keeps and prints each
// posted testimony.
//   dotnet run --project stubs/ChurchServer -- --urls http://127.0.0.1:5080 [--data DIR]
ChurchServer.Server.Create(args).Run();

namespace ChurchServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.Json;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Logging;

    public static class Server
    {
        /// <summary>Every testimony posted since the server started.</summary>
        public static List<JsonElement> Testimonies { get; } = new List<JsonElement>();

        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.ClearProviders();
            var data = builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data");
            var app = builder.Build();

            // Files are read on each request, so a run can change what the service holds.
            IResult Serve(string name)
            {
                var file = Path.Combine(data, name + ".json");
                return File.Exists(file) ? Results.Text(File.ReadAllText(file), "application/json") : Results.NotFound();
            }

            foreach (var name in new[] { "announcements", "events", "devotionals", "media" })
                app.MapGet("/api/{tenant}/" + name, () => Serve(name));
            app.MapGet("/youtube/v3/search", () => Serve("sermons"));
            app.MapPost("/api/{tenant}/testimonies", (string tenant, JsonElement testimony) =>
            {
                lock (Testimonies)
                    Testimonies.Add(testimony);
                Console.WriteLine($"testimony for {tenant}: {testimony}");
                return Results.Ok();
            });
            return app;
        }
    }
}
