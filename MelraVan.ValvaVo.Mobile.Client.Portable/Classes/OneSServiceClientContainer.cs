/*
 * Builds a new client for the OneS service on each CreateClient call. The client points at
 * OneS/OneSService.svc on the host supplied by the base container, over plain HTTP with a
 * BasicHttpBinding. Its send and receive timeouts also come from the base container.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class OneSServiceClientContainer : ServiceClientContainer<OneSServiceClient>
    {
        #region Constructors

        public OneSServiceClientContainer(IKeyValueStorage keyValueStorage, IUserCredentials userCredentials, ILog log) : base(log, keyValueStorage, userCredentials)
        {
        }

        public override OneSServiceClient CreateClient()
        {
            // UriBuilder with no port uses the scheme's default port, which is 80 for http.
            var uriBuilder = new UriBuilder("http", Host);
            uriBuilder.Path = "OneS/OneSService.svc";
            var endpointUri = uriBuilder.Uri;
            var serviceEndPointAddress = new EndpointAddress(endpointUri);

            var basicHttpBinding = new BasicHttpBinding();
            basicHttpBinding.ReceiveTimeout = ReceiveTimeout;
            basicHttpBinding.SendTimeout = SendTimeout;

            return new OneSServiceClient(basicHttpBinding, serviceEndPointAddress);
        }

        #endregion Constructors
    }
}
