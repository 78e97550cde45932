/*
 * Holds one TCP connection and exchanges UTF-8 text lines over it. ConnectAsync must run before
 * SendAsync. SendAsync writes the text plus a newline, then returns whatever a single read of up
 * to 512 bytes delivers, with CR and LF characters removed.
 */
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class TcpMessageClient : ITcpMessageClient
    {
        private TcpClient _tcpClient;

        /// <summary>
        /// Reconnecting closes the previous client first, connected or not, so only one socket is
        /// held at a time.
        /// </summary>
        public async Task ConnectAsync(string host, int port)
        {
            if (_tcpClient != null)
            {
                await DisconnectAsync();
            }

            _tcpClient = new TcpClient();
            await _tcpClient.ConnectAsync(host, port);
        }

        /// <summary>
        /// Closing and disposing happen synchronously, so the returned task is already complete.
        /// The field keeps the disposed object until ConnectAsync replaces it.
        /// </summary>
        public Task DisconnectAsync()
        {
            _tcpClient?.Close();
            _tcpClient?.Dispose();

            return Task.CompletedTask;
        }

        public async Task<string> SendAsync(string text)
        {
            var buffer = Encoding.UTF8.GetBytes(text + "\n");
            _tcpClient.GetStream().Write(buffer, 0, buffer.Length);

            var receivedBytes = new byte[512];

            // One Read returns the bytes available so far, at most 512. It returns 0 once the peer
            // has closed the stream, which yields an empty response.
            var length = _tcpClient.GetStream().Read(receivedBytes, 0, receivedBytes.Length);
            var response = Encoding.UTF8.GetString(receivedBytes, 0, length)
                .Replace("\n", "")
                .Replace("\r", "");

            await _tcpClient.GetStream().FlushAsync();

            return response;
        }
    }
}
