/*
 * Keeps device settings in step with the server and spreads the server's copy across the tracker,
 * billing, data collection policy, power-save, storage and autorun components. GetSettingsAsync
 * fetches from the server only while the stored ShouldBeSynchronized flag is set, and then
 * rebuilds a Settings object from those components' current values. A fetch with a non-null
 * response clears the flag. SendSettingsAsync pushes a converted copy and then re-reads the
 * server's version instead of applying its own argument. Each applied server copy stops the
 * tracker, restarts it only for an active subscription, and publishes NewSettingsAppliedMessage.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class SettingsSynchronizer : MvxNotifyPropertyChanged, ISettingsSynchronizer
    {
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly IMvxMessenger _messenger;
        private readonly ITracker _tracker;
        private readonly IBillingSettings _billingSettings;
        private readonly ISettingsConverter _settingsConverter;
        private readonly ILog _log;
        private readonly IDataCollector _dataCollector;
        private readonly IPowerSaveModeSwitcher _powerSaveModeSwitcher;
        private readonly INbDataStorageSwitcher _dataStorageSwitcher;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ICollectDataPolicy _collectDataPolicy;
       
        #region Ctor
        /// <summary>
        /// Kept in key-value storage, not in this object. It is set from the server's
        /// IsDisableChangeSettingsOnDevice and handed to callers inverted, as Settings.CanChange.
        /// </summary>
        public  bool IsManualChangeLocked
        {
            get { return _keyValueStorage.GetField<bool>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }
        /// <summary>
        /// Stored flag that makes the next GetSettingsAsync call fetch from the server. It is
        /// cleared only after a non-null server response has been applied.
        /// </summary>
        public  bool ShouldBeSynchronized
        {
            get { return _keyValueStorage.GetField<bool>(this); }
            set { _keyValueStorage.SetField(this, value); }
        }

        public SettingsSynchronizer(IKeyValueStorage keyValueStorage,
                                    IMvxMessenger messenger,
                                    ITracker tracker,
                                    IBillingSettings billingSettings,
                                    ISettingsConverter settingsConverter,
                                    ILog log,
                                    IDataCollector dataCollector,
                                    IPowerSaveModeSwitcher powerSaveModeSwitcher,
                                    INbDataStorageSwitcher dataStorageSwitcher,
                                    ICollectDataPolicy collectDataPolicy,
                                    ISettingsProvider settingsProvider,
                                    IDeviceInfo deviceInfo)
        {

            _keyValueStorage = keyValueStorage;
            _messenger = messenger;
            _tracker = tracker;
            _billingSettings = billingSettings;
            _settingsConverter = settingsConverter;
            _log = log;
            _dataCollector = dataCollector;
            _powerSaveModeSwitcher = powerSaveModeSwitcher;
            _dataStorageSwitcher = dataStorageSwitcher;
            _collectDataPolicy = collectDataPolicy;
            _settingsProvider = settingsProvider;
            _deviceInfo = deviceInfo;

            // Each construction writes true to storage, so a new instance's first read contacts
            // the server even if an earlier instance had cleared the flag.
            ShouldBeSynchronized = true;
        }
      
        public async Task SendSettingsAsync(Settings settings)
        {
            try
            {
                var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(false);
                var model = _settingsConverter.FromSettingsToExDeviceSettings(settings);

                await _settingsProvider.SendSettingsAsync(deviceId, model).ConfigureAwait(false);

                // Local state changes only after the server accepted the settings, and to the
                // server's copy, so a subscription it did not grant is not applied; if sending
                // throws, nothing is applied.
                await SynchronizeSettingsFromServerAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                // Rethrown after logging, so the caller sees the failure. A failure during the
                // follow-up server read is logged both there and here.
                throw;
            }
        }

        /// <summary>
        /// Reads every value back from the owning components rather than from a cached copy, so
        /// local changes made since the last sync show up. Intervals are cut to whole seconds; for
        /// example, 90.7 s gives 90.
        /// </summary>
        private Settings GetCurrentSettings()
        {

            return new Settings
            {
                IsAutoPowerSaveModeEnabled = _powerSaveModeSwitcher.IsAutoPowerSaveModeEnabled,
                HeadingDiff = _collectDataPolicy.HeadingDiffInGrad,
                MovementThresholdInM = _collectDataPolicy.MovementThresholdInM,
                SubscriptionStartDate = _billingSettings.SubscriptionStartDate,
                SubscriptionEndDate = _billingSettings.SubscriptionEndDate,
                SubscriptionType = _billingSettings.SubscriptionType,
                NormalModeInterval = (int)_collectDataPolicy.NormalModeInterval.TotalSeconds,
                PowerSaveModeInterval = (int)_collectDataPolicy.PowerSaveModeInterval.TotalSeconds,
                IsBlackBoxEnabled = _dataStorageSwitcher.IsBlackBoxEnabled,
                UsePowerSaveMode = _powerSaveModeSwitcher.UsePowerSaveMode,
                IsAutoRun = _dataCollector.IsAutoRun,
                IsEnabled = _tracker.IsEnabled,
                CanChange = !IsManualChangeLocked
            };
        }

        private async Task SynchronizeSettingsFromServerAsync()
        {
            try
            {
                var deviceId = await _deviceInfo.GetDeviceIdAsync().ConfigureAwait(true);
                var deviceSettings = await _settingsProvider.GetSettingsAsync(deviceId).ConfigureAwait(true);
                // A null response leaves local settings and ShouldBeSynchronized untouched, so the
                // next GetSettingsAsync tries the server again.
                if (deviceSettings != null)
                {
                    ApplySettings(deviceSettings);
                    ShouldBeSynchronized = false;
                }
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }

        public async Task TrySynchronizeSettingsFromServerAsync()
        {
            try
            {
                await SynchronizeSettingsFromServerAsync().ConfigureAwait(true);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed here. ShouldBeSynchronized stays set, so a
                // later GetSettingsAsync retries the fetch.
                _log.Error(this, ex);
            }
        }

        public async Task<Settings> GetSettingsAsync()
        {
            try
            {
                if (ShouldBeSynchronized)
                {
                    // If the fetch throws, the exception propagates and no settings are returned,
                    // not even the local ones.
                    await SynchronizeSettingsFromServerAsync().ConfigureAwait(true);
                }
                return GetCurrentSettings();
            }
            catch (Exception ex)
            {
                _log.Error(this, ex);
                throw;
            }
        }

        private void ApplySettings(ExDeviceSettings2 model)
        {
            // The tracker is stopped before any setting changes, so data collection never runs on
            // a mix of old and new values.
            _tracker.Stop(nameof(ApplySettings));

            _tracker.IsEnabled = model.TrackerEnabled;
            _billingSettings.SubscriptionType = model.Subscription.SubscriptionType;
            // A missing start or end date becomes its type's default value through
            // GetValueOrDefault.
            _billingSettings.SubscriptionEndDate = model.Subscription.EndDate.GetValueOrDefault();
            _billingSettings.SubscriptionStartDate = model.Subscription.StartDate.GetValueOrDefault();
            _collectDataPolicy.HeadingDiffInGrad = model.TrackerSendByAzimuthChangeValue;
            _collectDataPolicy.MovementThresholdInM = model.TrackerSendByDistanceValue;
            // Server periods are whole seconds; for example, 30 becomes a 30-second interval.
            // GetCurrentSettings converts back by truncating.
            _collectDataPolicy.NormalModeInterval = TimeSpan.FromSeconds(model.TrackerSendPeriod);
            _collectDataPolicy.PowerSaveModeInterval = TimeSpan.FromSeconds(model.BatterySafeModeSendPeriod);
            _dataStorageSwitcher.IsBlackBoxEnabled = model.TrackerBlackBoxEnabled;
            _powerSaveModeSwitcher.UsePowerSaveMode = model.BatterySafeMode;
            _powerSaveModeSwitcher.IsAutoPowerSaveModeEnabled = model.TrackerSendByChargerPluginEnabled;
            _dataCollector.IsAutoRun = model.AutostartEnabled;
            IsManualChangeLocked = model.IsDisableChangeSettingsOnDevice;

            // IsSubscriptionActive is read after the server's subscription type and dates are
            // stored, so the restart decision uses them. TryStart additionally requires the newly
            // stored IsEnabled.
            if (_billingSettings.IsSubscriptionActive)
            {
                _tracker.TryStart(nameof(ApplySettings));
            }

            // Published on every apply, whether or not the tracker was restarted.
            _messenger.Publish(new NewSettingsAppliedMessage(this));
        }
        #endregion
    }
}
