/*
 * Builds chat service clients for the base container: each CreateClient call makes a new client
 * over a basic HTTP binding aimed at the chat service path on the inherited Host, using the
 * inherited timeouts.
 */
using System;
using System.ServiceModel;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class ChatServiceClientContainer : ServiceClientContainer<ChatServiceClient>
    {
        public ChatServiceClientContainer(IKeyValueStorage keyValueStorage, IUserCredentials userCredentials, ILog log) : base(log, keyValueStorage, userCredentials)
        {
        }

        public override ChatServiceClient CreateClient()
        {
            // Port -1 makes UriBuilder omit the port, so the scheme's default port is used.
            var uri = new UriBuilder("http", Host, -1, "chat/chatservice.svc").Uri;
            var binding = new BasicHttpBinding { ReceiveTimeout = ReceiveTimeout, SendTimeout = SendTimeout };
            return new ChatServiceClient(binding, new EndpointAddress(uri));
        }
    }
}
