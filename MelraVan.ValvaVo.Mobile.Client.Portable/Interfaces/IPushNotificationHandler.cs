/*
 * Handles one push notification given as string key and value pairs.
 */
using System.Collections.Generic;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IPushNotificationHandler
    {
        void HandlePushNotification(IDictionary<string, string> values);
    }
}
