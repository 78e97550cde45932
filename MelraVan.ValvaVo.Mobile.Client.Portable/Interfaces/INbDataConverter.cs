/*
 * Derives NbData from a base NbData plus one change: a geolocator Position, a new timestamp, or a
 * battery change event. The overload is picked by argument type.
 */
using System;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

using Plugin.Battery.Abstractions;
using Plugin.Geolocator.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbDataConverter
    {
        NbData ToNbData(NbData baseData, Position position);

        NbData ToNbData(NbData baseData, DateTimeOffset newTimeStamp);

        NbData ToNbData(NbData baseData, BatteryChangedEventArgs e);
    }
}
