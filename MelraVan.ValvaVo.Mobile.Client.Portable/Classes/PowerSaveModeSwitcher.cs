/*
 * Switches the data collector between normal and power-save collection. The switch happens by hand
 * through UsePowerSaveMode, or automatically from the battery's power source while
 * IsAutoPowerSaveModeEnabled is on. Both flags are kept in the key-value storage. While auto mode
 * is on, each BatteryChanged event sets UsePowerSaveMode to true on battery and false on any other
 * source. The setter's change check keeps repeated events with the same source from restarting the
 * collector.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;
using Plugin.Battery.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class PowerSaveModeSwitcher : IPowerSaveModeSwitcher
    {
        #region Public Properties

        public bool IsAutoPowerSaveModeEnabled
        {
            get
            {
                return _keyValueStorage.GetField<bool>(this);
            }
            set
            {
                OnIsAutoPowerSaveModeEnabledSet(value);
            }
        }

        public bool UsePowerSaveMode
        {
            get
            {
                return _keyValueStorage.GetField<bool>(this);
            }
            set
            {
                // Setting the current value does nothing, so the collector is not stopped and
                // restarted for no change.
                if (value != UsePowerSaveMode)
                {
                    // Only a running collector is restarted in the new mode: a stopped one (tracker
                    // off or no subscription) stays stopped.
                    var isStarted = _dataCollector.IsStarted;
                    // CollectMode is changed only while the collector is stopped, and the new flag
                    // is stored after any restart.
                    _dataCollector.Stop();
                    _dataCollector.CollectMode = value ? DataCollectMode.PowerSave : DataCollectMode.Normal;
                    if (isStarted)
                    {
                        _dataCollector.Start();
                    }
                    _keyValueStorage.SetField(this, value);
                }
            }
        }

        #endregion Public Properties

        #region Constructors

        public PowerSaveModeSwitcher(IDataCollector dataCollector, IKeyValueStorage keyValueStorage, IBattery battery)
        {
            _dataCollector = dataCollector;
            _keyValueStorage = keyValueStorage;
            _battery = battery;
            _subscribedOnBatteryChanged = false;
            // A flag stored before the app restarted is listened to again.
            if (IsAutoPowerSaveModeEnabled)
            {
                // The current power source is not applied here; the mode follows the next
                // BatteryChanged event.
                SubscribeOnBatteryChanged();
            }
        }

        #endregion Constructors

        #region Public Methods

        private void OnBatteryChanged(object sender, BatteryChangedEventArgs e)
        {
            TrySwitchPowerSaveMode(e.PowerSource);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Battery gives power-save mode; any other power source gives normal mode.
        /// </summary>
        private void TrySwitchPowerSaveMode(PowerSource powerSource)
        {
            if (IsAutoPowerSaveModeEnabled)
            {
                UsePowerSaveMode = powerSource == PowerSource.Battery;
            }
        }

        private void SubscribeOnBatteryChanged()
        {
            // The flag keeps the handler from being attached twice and keeps
            // UnsubscribeOnBatteryChanged from detaching one that was never attached.
            if (!_subscribedOnBatteryChanged)
            {
                _battery.BatteryChanged += OnBatteryChanged;
            }
            _subscribedOnBatteryChanged = true;
        }

        private void UnsubscribeOnBatteryChanged()
        {
            if (_subscribedOnBatteryChanged)
            {
                _battery.BatteryChanged -= OnBatteryChanged;
            }
            _subscribedOnBatteryChanged = false;
        }

        /// <summary>
        /// On a real change this subscribes or unsubscribes, stores the flag, then applies the
        /// current power source. TrySwitchPowerSaveMode checks IsAutoPowerSaveModeEnabled itself,
        /// which is why it runs after the flag is stored. For example, enabling auto mode while
        /// PowerSource is Battery sets UsePowerSaveMode to true at once.
        /// </summary>
        private void OnIsAutoPowerSaveModeEnabledSet(bool value)
        {
            if (value != IsAutoPowerSaveModeEnabled)
            {
                if (value)
                    SubscribeOnBatteryChanged();
                else
                    UnsubscribeOnBatteryChanged();

                _keyValueStorage.SetField(this, nameof(IsAutoPowerSaveModeEnabled), value);
                TrySwitchPowerSaveMode(_battery.PowerSource);
            }
        }
        #endregion Private Methods

        #region Private Fields

        private readonly IDataCollector _dataCollector;
        private readonly IKeyValueStorage _keyValueStorage;
        /// <summary>
        /// Tracks whether OnBatteryChanged is attached, so subscribing and unsubscribing each take
        /// effect only once.
        /// </summary>
        private bool _subscribedOnBatteryChanged;
        private readonly IBattery _battery;

        #endregion Private Fields
    }
}
