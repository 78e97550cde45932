// Stand-in for all outside servers of the app on 127.0.0.1: the OneS and chat SOAP services
// (port 80), the Wialon IPS receiver (20300) and SMTP (587), sharing one ServerState.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace Stubs.Servers
{
    public sealed class ServerHost
    {
        private readonly WebApplication _web;
        private readonly WialonReceiver _wialon;
        private readonly CancellationTokenSource _smtpStop = new();
        private Task _smtp;

        private ServerHost(ServerState state)
        {
            State = state;
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:80");
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton(state).AddSingleton<OneSServer>().AddSingleton<ChatServer>();
            _web = builder.Build();
            IApplicationBuilder app = _web;
            app.Use(async (context, next) =>
            {
                await next();
                Console.WriteLine($"SOAP {context.Request.Headers["SOAPAction"].ToString().Trim('"').Split('/').Last()} -> {context.Response.StatusCode}");
            });
            // The app asks for /chat/chatservice.svc; the paths match in any case.
            app.UseSoapEndpoint<OneSServer>("/OneS/OneSService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer, caseInsensitivePath: true);
            app.UseSoapEndpoint<ChatServer>("/chat/ChatService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer, caseInsensitivePath: true);
            _wialon = new WialonReceiver(state, 20300);
        }

        /// <summary>The servers' shared state (tests may read it or call ServerState.SetSubscription).</summary>
        public ServerState State { get; }

        /// <summary>Loads the data file and starts all servers.</summary>
        public static async Task<ServerHost> StartAsync(string dataFile)
        {
            var host = new ServerHost(ServerState.Load(dataFile));
            await host._web.StartAsync();
            host._wialon.Start();
            host._smtp = SmtpReceiver.Create(587).StartAsync(host._smtpStop.Token);
            return host;
        }

        public async Task StopAsync()
        {
            _wialon.Stop();
            _smtpStop.Cancel();
            await _smtp.ContinueWith(_ => { });
            await _web.StopAsync();
        }
    }
}
