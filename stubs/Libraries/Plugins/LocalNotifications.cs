// Stand-in for Xam.Plugins.Notifier's portable abstraction: local notifications. The Android head
// supplies the implementation and NbLocalNotifications decorates it.
using System;

namespace Plugin.LocalNotifications.Abstractions
{
    /// <summary>Local notifications.</summary>
    public interface ILocalNotifications
    {
        /// <summary>Shows a notification now.</summary>
        void Show(string title, string body, int id = 0);

        /// <summary>Shows a notification at <paramref name="notifyTime"/>.</summary>
        void Show(string title, string body, int id, DateTime notifyTime);

        /// <summary>Removes the notification <paramref name="id"/>.</summary>
        void Cancel(int id);
    }
}
