using System;
using System.IO;
using Stubs.Device;
using Stubs.Servers;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    /// <summary>
    /// The replacement servers (data.json) and a phone with the app on a fresh data folder, as the
    /// start script runs them; disposing stops both.
    /// </summary>
    public sealed class AppHarness : IDisposable
    {
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "valvavo-" + Guid.NewGuid().ToString("N"));

        public AppHarness(string deviceId = "359881234567890")
        {
            Servers = ServerHost.StartAsync(Path.Combine(AppContext.BaseDirectory, "data.json")).GetAwaiter().GetResult();
            try
            {
                Device = DeviceSession.Start(_dataDir, Path.Combine(AppContext.BaseDirectory, "settings.json"), deviceId, TextWriter.Null);
            }
            catch
            {
                Servers.StopAsync().GetAwaiter().GetResult();
                throw;
            }
        }

        public ServerHost Servers { get; }

        public DeviceSession Device { get; }

        public void Dispose()
        {
            Device.Stop();
            Servers.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(_dataDir, true);
        }
    }
}
