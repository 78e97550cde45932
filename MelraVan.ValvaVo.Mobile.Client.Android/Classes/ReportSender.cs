using System;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Keeps the lines written to it in the in-memory log, and mails that log, after the state of
    /// the tracking services, on Send.
    /// </summary>
    public class ReportSender : IReportSender
    {
        private readonly InMemoryLog _inMemoryLog;
        private readonly IEmailSender _emailSender;
        private readonly IDeviceInfo _deviceInfo;

        public ReportSender(InMemoryLog inMemoryLog, IEmailSender emailSender, IDeviceInfo deviceInfo)
        {
            _inMemoryLog = inMemoryLog;
            _emailSender = emailSender;
            _deviceInfo = deviceInfo;
        }

        public void WriteText(object sender, string method, string text)
        {
            _inMemoryLog.Enqueue($"{DateTime.Now:dd.MM.yyyy HH:mm:ss} {sender.GetType().Name}.{method}: {text}");
        }

        public void WriteException(object sender, string method, Exception exception)
        {
            WriteText(sender, method, exception.ToString());
        }

        /// <summary>
        /// The title names the device. The mail is sent off the caller's thread, since sending
        /// blocks.
        /// </summary>
        public async Task Send()
        {
            var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(false);
            var report = _inMemoryLog.ToString();
            await Task.Run(() => _emailSender.SendEmail($"ValvaVo: отчёт устройства {deviceId}", report)).ConfigureAwait(false);
        }
    }
}
