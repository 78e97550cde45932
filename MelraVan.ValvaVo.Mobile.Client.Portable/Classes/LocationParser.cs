/*
 * Turns a "latitude longitude" string into NbCoordinates, and returns null for empty input, for
 * anything but exactly two space-separated parts, or for a part that is not a number.
 */
using System;
using System.Globalization;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class LocationParser : ILocationParser
    {
        public NbCoordinates ParseLocation(string location)
        {
            if (string.IsNullOrEmpty(location)) return null;

            // Splitting on a single space means a double space creates an empty part, so "1  2"
            // gives three parts and is rejected.
            var parts = location.Split(' ');
            if (parts.Length != 2) return null;
            double latitude;
            bool latitudeResult = double.TryParse(parts[0], NumberStyles.Number, CultureInfo.InvariantCulture, out latitude);
            if (!latitudeResult) return null;

            double longitude;
            bool longitudeResult = double.TryParse(parts[1], NumberStyles.Number, CultureInfo.InvariantCulture, out longitude);
            if (!longitudeResult) return null;

            return new NbCoordinates(latitude, longitude);
        }
    }
}
