using Android.App;
using Android.Content;
using MelraVan.ValvaVo.Mobile.Client.Android.Services;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Prepares push notifications and gives the Firebase token that the messaging service saved.
    /// </summary>
    public class PushNotificationInitializer : IPushNotificationInitializer
    {
        /// <summary>
        /// Creates the channel that pushes are shown on. Creating it again changes nothing, so the
        /// sub-services may call this at every start.
        /// </summary>
        public static void Initialize(Context context)
        {
            LocalNotificationsHelper.InitNotificationChannels(context);
        }

        /// <summary>
        /// Empty until Firebase has handed the app a token.
        /// </summary>
        public string Token => FirebaseMessagingServiceImplementation.Token;

        public void EnsureInitialized()
        {
            Initialize(Application.Context);
        }
    }
}
