/*
 * Produces new NbData records from a base record: each is made with the NbData(baseData)
 * constructor, and then selected fields are overridden with position, timestamp or battery event
 * values. Unlike NbDataBuilder, which changes one record in place, every call here returns a
 * separate instance.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Plugin.Battery.Abstractions;
using Plugin.Geolocator.Abstractions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataConverter : INbDataConverter
    {
        private readonly ISpeedConverter _speedConverter;
        private readonly INbCoordinatesConverter _coordinatesConverter;
        private readonly IHeadingNormalizer _headingNormalizer;

        public NbDataConverter(
            ISpeedConverter speedConverter, INbCoordinatesConverter coordinatesConverter,
            IHeadingNormalizer headingNormalizer)
        {
            _speedConverter = speedConverter;
            _coordinatesConverter = coordinatesConverter;
            _headingNormalizer = headingNormalizer;
        }

        public NbData ToNbData(NbData baseData, Position position)
        {
            // GpsStatus is always set to true here, and unlike NbDataBuilder.SetPosition the
            // position is not null-checked, so a null position ends in an exception.
            return new NbData(baseData)
            {
                Coordinates = _coordinatesConverter.ToCoordinates(position),
                Speed = (int?)_speedConverter.ConvertSpeedToKmpH(position.Speed),
                Heading = (int?)_headingNormalizer.NormalizeHeading(position.Heading),
                Hdop = position.Accuracy,
                Timestamp = position.Timestamp,
                Altitude = (int)position.Altitude,
                GpsStatus = true
            };
        }

        public NbData ToNbDataFromNow(NbData baseData)
        {
            // Uses the current UTC time, the same as NbDataBuilder.SetTimestampNow.
            return ToNbData(baseData, DateTimeOffset.UtcNow);
        }

        public NbData ToNbData(NbData baseData, DateTimeOffset newTimeStamp)
        {
            return new NbData(baseData)
            {
                Timestamp = newTimeStamp
            };
        }

        public NbData ToNbData(NbData baseData, BatteryChangedEventArgs e)
        {
            // Power is true for any source other than the battery, the same rule as
            // NbDataBuilder.SetBatteryInfo.
            return new NbData(baseData)
            {
                Battery = e.RemainingChargePercent,
                Power = e.PowerSource != PowerSource.Battery
            };
        }
    }
}
