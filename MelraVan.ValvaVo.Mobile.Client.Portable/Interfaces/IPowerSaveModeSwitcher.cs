/*
 * Two settable flags: power save mode in use, and automatic power saving enabled.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IPowerSaveModeSwitcher
    {
        bool UsePowerSaveMode { get; set; }

        bool IsAutoPowerSaveModeEnabled { get; set; }
    }
}
