/*
 * Returns the device IMEI as a string, synchronously.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IImeiProvider
    {
        string GetImei();
    }
}
