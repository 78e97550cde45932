/*
 * Sets up push notifications on demand and exposes the resulting Token string.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IPushNotificationInitializer
    {
        string Token { get; }

        void EnsureInitialized();
    }
}
