/*
 * Converts a Plugin.Geolocator Position into the app's NbCoordinates model.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

using Plugin.Geolocator.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbCoordinatesConverter
    {
        NbCoordinates ToCoordinates(Position position);
    }
}
