/*
 * Nullable latitude and longitude pair with a distance operator. Subtracting two instances gives
 * the haversine distance in metres on a sphere of radius 6371000.
 */
using System;
using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NbCoordinates
    {
        public NbCoordinates()
        {
        }

        public NbCoordinates(double? latitude, double? longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public NbCoordinates(NbCoordinates coordinates)
        {
            Latitude = coordinates.Latitude;
            Longitude = coordinates.Longitude;
        }

        public double? Longitude { get; set; } //x
        public double? Latitude { get; set; } //y

        public static double operator -(NbCoordinates right, NbCoordinates left)
        {
            // Missing coordinates count as 0 through GetValueOrDefault rather than failing. Both
            // operands themselves must be non-null.
            double lat1 = left.Latitude.GetValueOrDefault();
            double lat2 = right.Latitude.GetValueOrDefault();
            double lon1 = left.Longitude.GetValueOrDefault();
            double lon2 = right.Longitude.GetValueOrDefault();
// haversine formula 
            double dLat = (lat2 - lat1).ToRadians();
            double dLon = (lon2 - lon1).ToRadians();
            double a = Math.Sin(dLat / 2.0) * Math.Sin(dLat / 2.0) +
                       Math.Cos(lat1.ToRadians()) * Math.Cos(lat2.ToRadians()) *
                       Math.Sin(dLon / 2.0) * Math.Sin(dLon / 2.0);
            double c = 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

            // c is the central angle in radians. For example, equal latitudes of 0 and a longitude
            // difference of 0.017453 rad give c of about 0.017453, or about 111195 m.
            return 6371000.0 * c;
        }

        public override string ToString()
        {
            return $"Lon: {Longitude:0.00000}; Lat: {Latitude:0.00000}";
        }
    }
}
