using Microsoft.AspNetCore.Builder;
using StandIn;
using VELRATO.TorvoVio.AndroidApp;
using Xunit;

namespace TorvoVio.Tests
{
    /// <summary>The web service replacement on a free loopback port, with the app pointed at it.</summary>
    public sealed class ServiceFixture : IDisposable
    {
        readonly WebApplication _service = ServiceReplacement.Start("http://127.0.0.1:0");

        public ServiceFixture() => Environment.SetEnvironmentVariable("TORVOVIO_WEB_SERVICE", _service.Urls.First() + "/api");

        public void Dispose() => _service.StopAsync().Wait();
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<ServiceFixture> { }

    /// <summary>The app on the text device, in its own fresh folder; Start launches it again in that folder.</summary>
    [Collection("app")]
    public abstract class AppDevice
    {
        protected readonly string Folder = Directory.CreateTempSubdirectory("torvovio").FullName;

        TextDevice _device;

        protected string Start()
        {
            _device = new TextDevice(Folder);
            return _device.Launch(typeof(AP).Assembly);
        }

        /// <summary>Carries out the commands in turn and returns the last screen.</summary>
        protected string Do(params string[] commands) => commands.Aggregate("", (_, command) => _device.Do(command));
    }
}
