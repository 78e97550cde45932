/*
 * Moves Settings between the app and the service: a Try-prefixed pull, get and send, a read-only
 * manual-change lock, and a settable ShouldBeSynchronized flag.
 */
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ISettingsSynchronizer
    {
        Task TrySynchronizeSettingsFromServerAsync();

        Task<Settings> GetSettingsAsync();

        Task SendSettingsAsync(Settings settings);

        bool IsManualChangeLocked { get; }

        bool ShouldBeSynchronized { get; set; }
    }
}
