/*
 * Sends a push notification token asynchronously and returns a bool outcome.
 */
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IPushNotificationTokenSender
    {
        Task<bool> SendPushNotificationTokenAsync(string token);
    }
}
