using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using PhoneHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BaseChurchApp.Tests
{
    /// <summary>
    /// One ChurchServer on a loopback port, serving a data folder of the tests' own, and a fresh
    /// local data folder for the phone; the app's settings point at the server.
    /// </summary>
    public class Church : IDisposable
    {
        public string Data { get; } = Directory.CreateTempSubdirectory("church-data").FullName;
        public string Url { get; }
        readonly WebApplication server;

        public Church()
        {
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data")))
                File.Copy(file, Path.Combine(Data, Path.GetFileName(file)));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("phone").FullName);
            server = ChurchServer.Server.Create(new[] { "--urls", "http://127.0.0.1:0", "--data", Data });
            server.StartAsync().GetAwaiter().GetResult();
            Url = server.Urls.First();
            UseService(Url);
        }

        /// <summary>Points the app's two service settings at the given address.</summary>
        public static void UseService(string url)
        {
            Environment.SetEnvironmentVariable("OBVATRA_API_URL", url);
            Environment.SetEnvironmentVariable("YOUTUBE_API_URL", url);
        }

        public static Phone Start(out string screen)
        {
            var phone = new Phone();
            screen = phone.Start();
            return phone;
        }

        public void Dispose() => server.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("church")]
    public class ChurchCollection : ICollectionFixture<Church> { }
}
