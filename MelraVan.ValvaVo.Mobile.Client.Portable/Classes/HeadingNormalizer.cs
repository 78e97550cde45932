/*
 * Reduces a heading with % 360: null stays null, 370 gives 10, and a negative value keeps its
 * sign.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class HeadingNormalizer : IHeadingNormalizer
    {
        public double? NormalizeHeading(double? heading)
        {
            var fullCircle = 360;
            return heading % fullCircle;
        }
    }
}
