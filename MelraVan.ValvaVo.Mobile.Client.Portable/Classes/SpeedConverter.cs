/*
 * Multiplies a speed by 3.6, so 10 becomes 36. Negative input or null yields null, because
 * comparing null with 0 is false.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class SpeedConverter : ISpeedConverter
    {
        public double? ConvertSpeedToKmpH(double? speed)
        {
            return speed >= 0 ? speed * 3.6 : null; //из доков http://developer.android.com/reference/android/location/Location.html#hasSpeed%28%29
        }
    }
}
