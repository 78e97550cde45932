/*
 * Names four notification kinds with fixed values one to four, so zero matches no member.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Enums
{
    public enum NotificationsAction
    {
        RouteNotification = 1,

        SettingsNotification = 2,

        ChatDriverNotification = 3,

        ChatAdminNotification = 4,
    }
}
