// Stand-in for the SMTP server EmailSender sends through (smtp.gmail.com:587, mapped to 127.0.0.1
// by map-smtp-host.sh): takes any login without TLS, prints each mail and saves it as a .eml file.
using System;
using System.Buffers;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace Stubs.Servers
{
    public sealed class SmtpReceiver : MessageStore
    {
        /// <summary>Where the mails are saved: mail/ beside the program.</summary>
        public static readonly string Folder = Path.Combine(AppContext.BaseDirectory, "mail");

        public static SmtpServer.SmtpServer Create(int port)
        {
            var options = new SmtpServerOptionsBuilder().ServerName("127.0.0.1")
                .Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, port)).AllowUnsecureAuthentication(true))
                .Build();
            var services = new SmtpServer.ComponentModel.ServiceProvider();
            services.Add(new SmtpReceiver());
            services.Add(new DelegatingUserAuthenticator((user, password) => true));
            return new SmtpServer.SmtpServer(options, services);
        }

        public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction,
            ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
        {
            var bytes = buffer.ToArray();
            var subject = MimeMessage.Load(new MemoryStream(bytes), cancellationToken).Subject;
            Directory.CreateDirectory(Folder);
            var file = Path.Combine(Folder, $"{DateTime.UtcNow:yyyyMMdd-HHmmss-fffffff}.eml");
            await File.WriteAllBytesAsync(file, bytes, cancellationToken);
            Console.WriteLine($"SMTP mail \"{subject}\" ({bytes.Length} bytes) -> {file}");
            return SmtpResponse.Ok;
        }
    }
}
