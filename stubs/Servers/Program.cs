// Stand-in for the app's outside servers, as one program: starts ServerHost with data.json (or the
// file named by the first argument) and runs until Ctrl+C, SIGTERM or the end of standard input.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Stubs.Servers;

var host = await ServerHost.StartAsync(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data.json"));
Console.WriteLine("Servers started: SOAP http://127.0.0.1:80, Wialon 127.0.0.1:20300, SMTP 127.0.0.1:587");
var stop = new TaskCompletionSource();
using var sigint = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => stop.TrySetResult());
using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => stop.TrySetResult());
// A program started in the background reads /dev/null: its end of input is no request to stop.
if (File.ResolveLinkTarget("/proc/self/fd/0", false)?.FullName != "/dev/null")
{
    _ = Task.Run(() =>
    {
        while (Console.ReadLine() != null)
        {
        }

        stop.TrySetResult();
    });
}

await stop.Task;
await host.StopAsync();
