/*
 * Copies only latitude and longitude from a geolocator Position into a new NbCoordinates.
 */
using Plugin.Geolocator.Abstractions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbCoordinatesConverter : INbCoordinatesConverter
    {
        public NbCoordinates ToCoordinates(Position position)
        {
            return new NbCoordinates { Latitude = position.Latitude, Longitude = position.Longitude };
        }
    }
}
