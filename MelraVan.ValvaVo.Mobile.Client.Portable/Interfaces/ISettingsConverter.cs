/*
 * Two one-way mappings: a SettingsViewModel to app Settings, and Settings to the web-service
 * ExDeviceSettings2.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ISettingsConverter
    {
        ExDeviceSettings2 FromSettingsToExDeviceSettings(Settings settings);

        Settings FromViewModelToSettings(SettingsViewModel viewModel);
    }
}
