/*
 * Converts NbCoordinates to a map LatLng, with a missing latitude or longitude becoming 0; for
 * example, (null, 37.6) gives LatLng(0, 37.6).
 */
using Android.Gms.Maps.Model;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Extensions
{
    public static class NbCoordinatesExtensions
    {
        public static LatLng ToMapCoordinate(this NbCoordinates coordinates)
        {
            return new LatLng(coordinates.Latitude.GetValueOrDefault(),
                              coordinates.Longitude.GetValueOrDefault());
        }
    }
}
