/*
 * Registers the device's push token with the server by pairing it with the device id and calling
 * the remote SaveGcmRegistrationId method through the shared service client container.
 */
using System;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public class PushNotificationTokenSender : IPushNotificationTokenSender
    {
        private readonly IServiceClientContainer<OneSServiceClient> _oneSServiceClientContainer;
        private readonly IDeviceInfo _deviceInfo;

        public PushNotificationTokenSender(IServiceClientContainer<OneSServiceClient> oneSServiceClientContainer,
            IDeviceInfo deviceInfo)
        {
            _oneSServiceClientContainer = oneSServiceClientContainer;
            _deviceInfo = deviceInfo;
        }

        /// <inheritdoc/>
        public async Task<bool> SendPushNotificationTokenAsync(string token)
        {
            // Any exception becomes false, whether it comes from reading the device id or from the
            // remote call. Callers therefore cannot tell a failed send from a server-side false.
            try
            {
                var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(true);
                // The token and device id are passed in that order as the remote method's
                // arguments, with LastArguments as the credentials position.
                return await _oneSServiceClientContainer
                    .ExecuteWithUserCredentialsAsync<bool, SaveGcmRegistrationIdCompletedEventArgs>("SaveGcmRegistrationId",
                        UserCredentialsMethodPosition.LastArguments,
                        new object[] { token, deviceId }).ConfigureAwait(true);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
