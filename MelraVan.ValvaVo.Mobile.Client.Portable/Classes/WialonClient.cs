/*
 * Talks to a Wialon server over a TCP message client using pluggable serializers. ConnectAsync
 * opens a connection to the host and port held by IWialonEndPoint. LoginAsync and SendDataAsync
 * each serialize a request, send it, wait for one reply and hand that reply to the same serializer
 * to decode. DisconnectAsync closes the connection.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    using System.Threading.Tasks;

    using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
    using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

    public class WialonClient : IWialonClient
    {
        private readonly ITcpMessageClient _tcpMessageClient;
        private readonly IWialonEndPoint _wialonEndPoint;
        private readonly INbLoginSerializer _credentialsSerializer;
        private readonly INbDataSerializer _nbDataSerializer;

        public WialonClient(ITcpMessageClient tcpMessageClient, IWialonEndPoint wialonEndPoint, INbLoginSerializer credentialsSerializer, INbDataSerializer nbDataSerializer)
        {
            _tcpMessageClient = tcpMessageClient;
            _wialonEndPoint = wialonEndPoint;
            _credentialsSerializer = credentialsSerializer;
            _nbDataSerializer = nbDataSerializer;
        }

        public async Task ConnectAsync()
        {
            // Host and Port are read from the end point on every connect, so values changed there
            // take effect on the next connection.
            await _tcpMessageClient.ConnectAsync(_wialonEndPoint.Host, _wialonEndPoint.Port);
        }

        public async Task DisconnectAsync()
        {
            await _tcpMessageClient.DisconnectAsync();
        }

        public async Task<NbLoginResponse> LoginAsync(string deviceId)
        {
            // The device id is the only login input. One serializer both builds the request and
            // parses the reply, which keeps both sides of the exchange in one format.
            var request=_credentialsSerializer.SerializeRequest(deviceId);
            var response = await _tcpMessageClient.SendAsync(request);
            return _credentialsSerializer.DeserializeResponse(response);
        }

        public async Task<NbDataResponse> SendDataAsync(NbData data)
        {
           var request = _nbDataSerializer.SerializeRequest(data);
           var response = await _tcpMessageClient.SendAsync(request);
           return _nbDataSerializer.DeserializeResponse(response);
        }
    }
}
