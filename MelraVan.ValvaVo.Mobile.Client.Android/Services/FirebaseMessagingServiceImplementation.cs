/*
 * Receives Firebase Cloud Messaging pushes and token updates. For a logged-in user, a message may
 * show a local notification and, when it carries an action key, is forwarded to
 * IPushNotificationHandler. A new token is saved locally and sent on through
 * IPushNotificationTokenSender.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Firebase.Messaging;
using MvvmCross.Platform;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Services
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT", "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseMessagingServiceImplementation : FirebaseMessagingService
    {
        // Reads the last token saved by OnNewToken, or an empty string before one has arrived.
        public static string Token => Application.Context.GetSharedPreferences("_", FileCreationMode.Private).GetString("fcm_token", "");

        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                const string isLoggedInKey = "UserCredentials.IsLoggedIn";
                var isLoggedIn = AndroidKeyValueStorage.GetKeyOrDefault<bool>(Application.Context, isLoggedInKey);

                if (isLoggedIn)
                {
                    var title = "";
                    var body = "";
                    var orderNumber = 0;

                    // The data payload counts only when title, body and a numeric orderNumber are
                    // all present. Otherwise the defaults stay, so an orderNumber of "A7" leaves
                    // title and body empty.
                    if (message.Data.ContainsKey("title")
                        && message.Data.ContainsKey("body")
                        && message.Data.ContainsKey("orderNumber")
                        && int.TryParse(message.Data["orderNumber"], out var orderId))
                    {
                        title = message.Data["title"];
                        body = message.Data["body"];
                        orderNumber = orderId;
                    }

                    // A notification payload overrides the title and body but keeps orderNumber
                    // from the data payload.
                    if (message.GetNotification() != null)
                    {
                        title = message.GetNotification().Title;
                        body = message.GetNotification().Body;
                    }

                    if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(body))
                    {
                        LocalNotificationsHelper.ShowNotification(title, body, orderNumber);
                    }

                    // Push обновлений.
                    if (message.Data.ContainsKey("action"))
                    {
                        // Copies the data into a new dictionary so the handler gets its own string
                        // map.
                        var data = message.Data.ToDictionary(x => x.Key, x => x.Value.ToString());
                        Mvx.Resolve<IPushNotificationHandler>().HandlePushNotification(data);
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        public override async void OnNewToken(string token)
        {
            // Any failure, including in resolving or sending, is swallowed, which also keeps
            // exceptions from escaping this async void method.
            try
            {
                if (!string.IsNullOrEmpty(token))
                {
                    // The token is saved before it is sent, so Token returns it even if sending
                    // fails.
                    GetSharedPreferences("_", FileCreationMode.Private).Edit().PutString("fcm_token", token).Apply();
                    await Mvx.Resolve<IPushNotificationTokenSender>().SendPushNotificationTokenAsync(token);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
