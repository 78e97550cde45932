/*
 * Maps the settings view model into the app's Settings model, and Settings into the web service's
 * ExDeviceSettings2. Both methods copy field by field inside a try block, log any exception with
 * this converter as the source and rethrow it.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public class SettingsConverter : ISettingsConverter
    {
        private readonly ILog _log;

        public SettingsConverter(ILog log)
        {
            _log = log;
        }

        /// <inheritdoc />
        public ExDeviceSettings2 FromSettingsToExDeviceSettings(Settings settings)
        {
            // Subscription dates equal to default(DateTime) are sent as null rather than as that
            // minimum value, so an unset date reaches the service as absent.
            try
            {
                // The azimuth, distance and send-period enabled flags are always sent as true,
                // whatever the settings hold; only their values come from Settings.
                // IsDisableChangeSettingsOnDevice is the negation of CanChange, so CanChange true
                // sends false.
                return new ExDeviceSettings2
                {
                    TrackerSendByChargerPluginEnabled =
                        settings.IsAutoPowerSaveModeEnabled,
                    TrackerSendByAzimuthChangeValue = settings.HeadingDiff,
                    TrackerSendByAzimuthChangeEnabled = true,
                    TrackerSendByDistanceValue =
                        settings.MovementThresholdInM,
                    TrackerSendByDistanceEnabled = true,
                    Subscription = new ExSubscriptionInfo
                    {
                        SubscriptionType = settings.SubscriptionType,
                        StartDate = settings.SubscriptionStartDate == default(DateTime)
                            ? (DateTime?) null
                            : settings.SubscriptionStartDate,
                        EndDate = settings.SubscriptionEndDate == default(DateTime)
                            ? (DateTime?) null
                            : settings.SubscriptionEndDate
                    },
                    TrackerSendPeriod = settings.NormalModeInterval,
                    BatterySafeModeSendPeriod = settings.PowerSaveModeInterval,
                    TrackerSendPeriodEnabled = true,
                    TrackerBlackBoxEnabled = settings.IsBlackBoxEnabled,
                    BatterySafeMode = settings.UsePowerSaveMode,
                    AutostartEnabled = settings.IsAutoRun,
                    TrackerEnabled = settings.IsEnabled,
                    IsDisableChangeSettingsOnDevice = !settings.CanChange
                };
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged after logging, so the caller still sees the
                // failure.
                _log.Error(this, ex);
                throw;
            }
        }

        /// <inheritdoc />
        public Settings FromViewModelToSettings(SettingsViewModel settings)
        {
            // Only property reads and assignments happen inside this try, so anything caught comes
            // from the view model's getters or the Settings setters.
            try
            {
                // A null SelectedSubscription becomes MobileSubscriptionTypes.None. The dates are
                // copied unchanged, so a default date here turns into null only later, when the
                // result passes through FromSettingsToExDeviceSettings.
                return new Settings
                {
                    IsAutoPowerSaveModeEnabled = settings.IsAutoPowerSaveModeEnabled,
                    HeadingDiff = settings.HeadingDiff,
                    MovementThresholdInM = settings.MovementThresholdInM,
                    SubscriptionType =
                        settings.SelectedSubscription?.Type ?? MobileSubscriptionTypes.None,
                    SubscriptionStartDate = settings.SubscriptionStartDate,
                    SubscriptionEndDate = settings.SubscriptionEndDate,
                    NormalModeInterval = settings.NormalModeInterval,
                    PowerSaveModeInterval = settings.PowerSaveModeInterval,
                    IsBlackBoxEnabled = settings.IsBlackBoxEnabled,
                    UsePowerSaveMode = settings.UsePowerSaveMode,
                    IsAutoRun = settings.IsAutoRun,
                    IsEnabled = settings.IsEnabled,
                    CanChange = settings.CanChange
                };
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }
    }
}
