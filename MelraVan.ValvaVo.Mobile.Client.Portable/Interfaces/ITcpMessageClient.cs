/*
 * TCP text exchange: connect to a host and port, send a string and await a string reply, then
 * disconnect.
 */
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ITcpMessageClient
    {
        Task ConnectAsync(string host, int port);

        Task DisconnectAsync();

        Task<string> SendAsync(string text);
    }
}
