/*
 * Wraps the device-settings remote operations. Each takes the device IMEI as its first argument
 * and goes through the shared service client container with LastArguments as the credentials
 * position.
 */
using System;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public class SettingsProvider : ISettingsProvider
    {
        private readonly IServiceClientContainer<OneSServiceClient> _serviceClientContainer;

        public SettingsProvider(IServiceClientContainer<OneSServiceClient> serviceClientContainer)
        {
            _serviceClientContainer = serviceClientContainer;
        }

        /// <inheritdoc />
        public Task<ExDeviceSettings2> GetSettingsAsync(string imei)
        {
            // Returns the settings object the service sends back, in the same ExDeviceSettings2
            // shape that SettingsConverter builds for sending.
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<ExDeviceSettings2, GetMobileDeviceSettings2CompletedEventArgs>(
                    "GetMobileDeviceSettings2", UserCredentialsMethodPosition.LastArguments, new object[] { imei });
        }

        /// <inheritdoc />
        public Task SendSettingsAsync(string imei, ExDeviceSettings2 settings)
        {
            // The remote call yields a bool, but the method is declared as a plain Task. Callers
            // can await completion but cannot read the server's result.
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<bool, SaveMobileDeviceSettings2CompletedEventArgs>(
                    "SaveMobileDeviceSettings2", UserCredentialsMethodPosition.LastArguments,
                    new object[] { imei, settings });
        }

        /// <inheritdoc />
        public Task<bool> IsDisableChangeSettings(string imei)
        {
            // Asks the server whether changing settings on the device is disabled, the same flag
            // SettingsConverter derives from CanChange.
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<bool, IsDisableChangeSettingsOnDeviceCompletedEventArgs>(
                    "IsDisableChangeSettingsOnDevice", UserCredentialsMethodPosition.LastArguments,
                    new object[] { imei });
        }

        /// <inheritdoc />
        public Task<bool> SendTrackerEnabledAsync(string imei, DateTime? timeOn)
        {
            // timeOn is nullable and passed through as is, so a null value reaches the remote
            // SetTrackerServiceEnabled call as null.
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<bool, SetTrackerServiceEnabledCompletedEventArgs>(
                    "SetTrackerServiceEnabled", UserCredentialsMethodPosition.LastArguments,
                    new object[] { imei, timeOn });
        }

        /// <inheritdoc />
        public Task<bool> SendTrackerDisabledAsync(string imei)
        {
            // Disabling takes only the IMEI, with no time argument as there is for enabling. The
            // bool result is returned to the caller.
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<bool, SetTrackerServiceDisabledCompletedEventArgs>(
                    "SetTrackerServiceDisabled", UserCredentialsMethodPosition.LastArguments,
                    new object[] { imei });
        }
    }
}
