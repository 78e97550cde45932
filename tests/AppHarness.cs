using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Stubs.Servers;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    /// <summary>
    /// The replacement servers (data.json) in this process and the phone with the app as its own
    /// process on a fresh data folder, as the start script runs them; disposing stops both.
    /// </summary>
    public sealed class AppHarness : IDisposable
    {
        private const string EndOfOutput = "\u0004";
        private readonly string _deviceId;
        private Process _phone;

        public AppHarness(string deviceId = "359881234567890")
        {
            _deviceId = deviceId;
            Servers = ServerHost.StartAsync(Path.Combine(AppContext.BaseDirectory, "data.json")).GetAwaiter().GetResult();
            StartPhone();
        }

        public ServerHost Servers { get; }

        /// <summary>The phone's data folder.</summary>
        public string DataDir { get; } = Directory.CreateTempSubdirectory("valvavo-").FullName;

        /// <summary>What the phone showed while the app started.</summary>
        public string StartOutput { get; private set; }

        /// <summary>Runs one device command and returns what the phone printed meanwhile.</summary>
        public string Execute(string commandLine)
        {
            _phone.StandardInput.WriteLine(commandLine);
            return ReadOutput();
        }

        /// <summary>Runs <paramref name="use"/> on the servers' state under its lock and returns its result.</summary>
        public T Locked<T>(Func<ServerState, T> use) => Servers.State.Locked(use);

        /// <summary>Logs the dispatcher in on the login screen and returns what the phone showed.</summary>
        public string LoginAsDispatcher()
        {
            Execute("set UserName dispatcher");
            Execute("set Password dispatcher-pass");
            return Execute("run LoginAsDispatcherCommand");
        }

        /// <summary>Switches the phone off and on: a new process on the same data folder starts the app again.</summary>
        public void Restart()
        {
            StopPhone();
            StartPhone();
        }

        public void Dispose()
        {
            StopPhone();
            Servers.StopAsync().GetAwaiter().GetResult();
            Directory.Delete(DataDir, true);
        }

        private void StartPhone()
        {
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "MelraVan.ValvaVo.Mobile.Client.sln")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            var device = Path.Combine(root, "stubs/Device/bin", Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd('/'))), "net10.0/Stubs.Device.dll");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            start.ArgumentList.Add(device);
            start.ArgumentList.Add(DataDir);
            start.ArgumentList.Add(_deviceId);
            start.Environment["DEVICE_END_OF_OUTPUT"] = EndOfOutput;
            _phone = Process.Start(start);
            StartOutput = ReadOutput();
        }

        private void StopPhone()
        {
            _phone.StandardInput.WriteLine("quit");
            if (!_phone.WaitForExit(30000))
            {
                _phone.Kill(true);
            }
            _phone.Dispose();
        }

        private string ReadOutput()
        {
            var output = new StringBuilder();
            for (var line = _phone.StandardOutput.ReadLine(); line != EndOfOutput; line = _phone.StandardOutput.ReadLine())
            {
                output.AppendLine(line ?? throw new InvalidOperationException("The phone stopped:\n" + output));
            }
            return output.ToString();
        }
    }
}
