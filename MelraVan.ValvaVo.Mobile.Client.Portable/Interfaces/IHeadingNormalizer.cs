/*
 * Normalizes a nullable heading value, returning a nullable double.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IHeadingNormalizer
    {
        double? NormalizeHeading(double? heading);
    }
}
