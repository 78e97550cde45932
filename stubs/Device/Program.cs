// Stand-in for the phone's launcher and its user (not Android API): boots the device stand-in with the
// id in device.json and the data folder data/ (both beside this project; the arguments
// [dataDir] [deviceId] override them), starts the app, and runs the commands typed on standard input
// (see DeviceSession.Help) until quit or the end of input.
using System;
using System.IO;
using System.Text.Json;
using Stubs.Device;

var dir = AppContext.BaseDirectory;
while (!File.Exists(Path.Combine(dir, "Stubs.Device.csproj")))
    dir = Path.GetDirectoryName(dir.TrimEnd('/')) ?? throw new DirectoryNotFoundException("Stubs.Device.csproj");
var dataDir = args.Length > 0 ? args[0] : Path.Combine(dir, "data");
var deviceId = args.Length > 1 ? args[1]
    : JsonDocument.Parse(File.ReadAllText(Path.Combine(dir, "device.json"))).RootElement.GetProperty("deviceId").GetString();
// A program driving the phone (the tests) names a line that marks the end of each command's output.
var endOfOutput = Environment.GetEnvironmentVariable("DEVICE_END_OF_OUTPUT");
Console.WriteLine($"Phone {deviceId}, data in {dataDir}; type help for the commands");
var session = DeviceSession.Start(dataDir, Path.Combine(dir, "settings.json"), deviceId, Console.Out);
for (var line = ""; line != null && line.Trim() != "quit"; line = Console.ReadLine())
{
    // Piped input is not echoed by a terminal: show each command before what it did.
    if (Console.IsInputRedirected && endOfOutput == null && line.Length > 0)
        Console.WriteLine("> " + line);
    session.Execute(line);
    if (endOfOutput != null)
        Console.WriteLine(endOfOutput);
}
session.Stop();
