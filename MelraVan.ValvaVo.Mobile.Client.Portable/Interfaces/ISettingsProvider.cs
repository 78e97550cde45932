/*
 * Async device-settings calls keyed by an imei string: get and send ExDeviceSettings2, ask whether
 * changes are disabled, and report the tracker disabled or enabled, the latter with an optional
 * timeOn.
 */
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ISettingsProvider
    {
        Task<ExDeviceSettings2> GetSettingsAsync(string imei);

        Task SendSettingsAsync(string imei, ExDeviceSettings2 settings);

        Task<bool> IsDisableChangeSettings(string imei);

        Task<bool> SendTrackerDisabledAsync(string imei);

        Task<bool> SendTrackerEnabledAsync(string imei, System.DateTime? timeOn);
    }
}
