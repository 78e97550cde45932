using System;
using Plugin.LocalNotifications;
using Plugin.LocalNotifications.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Local notifications with the app's small icon: sets the icon for the plugin, then passes
    /// every call on.
    /// </summary>
    public class NbLocalNotifications : ILocalNotifications
    {
        private readonly ILocalNotifications _localNotifications;

        public NbLocalNotifications(ILocalNotifications localNotifications, int iconId)
        {
            _localNotifications = localNotifications;
            LocalNotificationsImplementation.NotificationIconId = iconId;
        }

        public void Show(string title, string body, int id = 0)
        {
            _localNotifications.Show(title, body, id);
        }

        public void Show(string title, string body, int id, DateTime notifyTime)
        {
            _localNotifications.Show(title, body, id, notifyTime);
        }

        public void Cancel(int id)
        {
            _localNotifications.Cancel(id);
        }
    }
}
