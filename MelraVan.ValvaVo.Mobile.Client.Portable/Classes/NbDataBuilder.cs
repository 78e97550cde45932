/*
 * Fills one NbData record step by step from a GPS position, battery state, power mode, trigger
 * reason and a persisted counter. The record is created once in the constructor, and every Set
 * method changes it and returns the builder, so calls chain and later calls overwrite earlier
 * ones. Order matters: SetPosition replaces any timestamp set before it, and SetGpsStatus(false)
 * adds its placeholder Hdop only when no Hdop is set yet.
 */
using System;
using Plugin.Battery.Abstractions;
using Plugin.Geolocator.Abstractions;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataBuilder : INbDataBuilder
    {
        private readonly INbCoordinatesConverter _coordinatesConverter;
        private readonly IAdditionalInfoProvider _additionalInfoProvider;
        private readonly ISpeedConverter _speedConverter;
        private readonly IHeadingNormalizer _headingNormalizer;
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly IBattery _battery;
        public NbData Data { get; }

        public NbDataBuilder(
            INbCoordinatesConverter coordinatesConverter, IAdditionalInfoProvider additionalInfoProvider,
            ISpeedConverter speedConverter, IHeadingNormalizer headingNormalizer,
            IKeyValueStorage keyValueStorage)
        {
            _coordinatesConverter = coordinatesConverter;
            _additionalInfoProvider = additionalInfoProvider;
            _speedConverter = speedConverter;
            _headingNormalizer = headingNormalizer;
            _keyValueStorage = keyValueStorage;
            // Any exception while locating the battery service leaves _battery null, and
            // SetBatteryInfo then writes nulls instead of failing.
            try
            {
                Mvx.GetSingleton<IBattery>();
                _battery = Mvx.Resolve<IBattery>();
            }
            catch
            {
                _battery = null;
            }
            Data = new NbData();
        }

        public INbDataBuilder SetGpsStatus(bool gpsStatus)
        {
            Data.GpsStatus = gpsStatus;
            if (!Data.GpsStatus)
            {
                // An accuracy from an earlier SetPosition is kept; only when none exists does Hdop
                // get the fixed large value.
                if (!Data.Hdop.HasValue)
                {
                    Data.Hdop = 10000000;
                }
            }
            return this;
        }

        public INbDataBuilder SetPosition(Position position)
        {
            // A null position leaves every field as it was.
            if (position != null)
            {
                Data.Coordinates = _coordinatesConverter.ToCoordinates(position);
                // If the converter returns a fractional value, the cast drops the fraction, so
                // 12.9 is stored as 12.
                Data.Speed = (int?)_speedConverter.ConvertSpeedToKmpH(position.Speed);
                Data.Heading = (int?)_headingNormalizer.NormalizeHeading(position.Heading);
                Data.Hdop = position.Accuracy;
                Data.Timestamp = position.Timestamp;
                Data.Altitude = (int)position.Altitude;
            }
            return this;
        }

        public INbDataBuilder SetTimestamp(DateTimeOffset newTimeStamp)
        {
            Data.Timestamp = newTimeStamp;
            return this;
        }

        public INbDataBuilder SetTimestampNow()
        {
            return SetTimestamp(DateTimeOffset.UtcNow);
        }

        public INbDataBuilder SetBatteryInfo()
        {
            if (_battery == null)
            {
                Data.Battery = null;
                Data.Power = null;
            }
            else
            {
                Data.Battery = _battery.RemainingChargePercent;
                // Power is true for every power source other than the battery itself.
                Data.Power = _battery.PowerSource != Plugin.Battery.Abstractions.PowerSource.Battery;
            }
            return this;
        }

        public INbDataBuilder SetAdditionalInfo()
        {
            _additionalInfoProvider.SetAdditionalInfo(Data);
            return this;
        }

        public INbDataBuilder SetPowerSaveMode(PowerMode powerMode)
        {
            Data.PowerSave = powerMode == PowerMode.Save;
            return this;
        }

        public INbDataBuilder SetTriggerReason(TriggerReason triggerReason)
        {
            Data.TriggerReason = triggerReason.ToString();
            return this;
        }

        public INbDataBuilder SetCounter()
        {
            // Reads the stored value, stamps it on the record and stores the next value, so a
            // stored 41 gives Counter 41 and leaves 42 in storage.
            var counter = _keyValueStorage.Get<int>("BlackboxCounter");
            Data.Counter = counter;
            _keyValueStorage.Set("BlackboxCounter", counter + 1);
            return this;
        }
    }
}
