/*
 * Converts degrees to radians by multiplying by pi over 180; the int overload widens to double
 * first.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Extensions
{
    public static class MathExtensions
    {
        public static double ToRadians(this double x) => x * Math.PI / 180;

        public static double ToRadians(this int x) => ((double)x).ToRadians();
    }
}
