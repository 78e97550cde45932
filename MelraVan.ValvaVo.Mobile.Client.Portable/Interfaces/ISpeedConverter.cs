/*
 * Converts a nullable speed to km/h, keeping the result nullable.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ISpeedConverter
    {
        double? ConvertSpeedToKmpH(double? speed);
    }
}
