/*
 * Supplies a device identifier string through an awaitable call.
 */
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IDeviceInfo
    {
        Task<string> GetDeviceIdAsync();
    }
}
