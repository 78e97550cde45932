// Stand-in for the phone's launcher and its user (not Android API): boots the device stand-in with the
// id in device.json and the data folder data/ (both beside this project), starts the app, and runs the
// commands typed on standard input (see DeviceSession.Help) until quit or the end of input.
using System;
using System.IO;
using System.Text.Json;
using Stubs.Device;

var dir = AppContext.BaseDirectory;
while (!File.Exists(Path.Combine(dir, "Stubs.Device.csproj")))
    dir = Path.GetDirectoryName(dir.TrimEnd('/')) ?? throw new DirectoryNotFoundException("Stubs.Device.csproj");
var deviceId = JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "device.json"))).RootElement.GetProperty("deviceId").GetString();
Console.WriteLine($"Phone {deviceId}, data in {Path.Combine(dir, "data")}; type help for the commands");
var session = DeviceSession.Start(Path.Combine(dir, "data"), Path.Combine(dir, "settings.json"), deviceId, Console.Out);
for (var line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
{
    // Piped input is not echoed by a terminal: show each command before what it did.
    if (Console.IsInputRedirected)
        Console.WriteLine("> " + line);
    session.Execute(line);
}
session.Stop();
