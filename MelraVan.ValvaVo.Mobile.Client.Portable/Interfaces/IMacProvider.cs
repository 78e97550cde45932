/*
 * Returns the device MAC address as a string, synchronously.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IMacProvider
    {
        string GetMac();
    }
}
