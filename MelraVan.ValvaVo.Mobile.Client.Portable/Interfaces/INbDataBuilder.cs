/*
 * Fluent builder for one NbData record: each Set method returns the builder so calls chain, and
 * Data exposes the record. Its inputs are a geolocator Position, GPS status, a given or current
 * timestamp, battery and additional info, power mode, trigger reason and a counter.
 */
using System;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

using Plugin.Geolocator.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataBuilder
    {
        NbData Data { get; }

        INbDataBuilder SetPosition(Position position);

        INbDataBuilder SetGpsStatus(bool gpsStatus);

        INbDataBuilder SetTimestamp(DateTimeOffset newTimeStamp);
        
        INbDataBuilder SetTimestampNow();
        
        INbDataBuilder SetBatteryInfo();

        INbDataBuilder SetAdditionalInfo();

        INbDataBuilder SetPowerSaveMode(PowerMode powerMode);

        INbDataBuilder SetTriggerReason(TriggerReason triggerReason);

        INbDataBuilder SetCounter();
    }
}
