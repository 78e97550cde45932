/*
 * Sets up the push notification channel and shows local notifications that open the dashboard
 * matching the stored user role. InitNotificationChannels must run before ShowNotification,
 * because the builder reads the static channel id it assigns, and that id stays null until then.
 * ShowNotification builds an intent to the driver or dispatcher dashboard, wraps it in a pending
 * intent and posts the notification under the caller's id.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Java.Util;

using Plugin.LocalNotifications;

using Random = System.Random;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class LocalNotificationsHelper
    {
        /// <summary>
        /// Set as the action of the intent that each notification opens.
        /// </summary>
        public const string NotificationClickAction = "NotificationClickAction";

        /// <summary> Идентификатор канала для push-уведомлений </summary>
        public static string PushNotificationChannelId;
        
        public static void InitNotificationChannels(Context context)
        {
            // The id is derived from the package name, so a package com.x.app gives
            // com.x.app.push.
            PushNotificationChannelId = context.PackageName + ".push";

#pragma warning disable CS0618
            // Notification channels exist only from Android O; on older versions only the id is
            // set.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var mgr = context.GetSystemService(Context.NotificationService) as NotificationManager;

                if (mgr != null)
                {
                    var pushChannel = new NotificationChannel(
                       id: PushNotificationChannelId,
                       name: "Push notification channel",
                       importance: NotificationImportance.High);
                    mgr.CreateNotificationChannel(pushChannel);
                }
            }
#pragma warning restore CS0618
        }

        public static void ShowNotification(string title, string message, int id)
        {
            PendingIntent CreateNotificationIntent()
            {
                Type GetActivityType()
                {
                    // Built from names, this key resolves to "UserCredentials.Role" and is the key
                    // the role is read under.
                    const string roleKey = nameof(Portable.Classes.UserCredentials) +
                                           "." +
                                           nameof(Portable.Classes.UserCredentials.Role);
              
                    var activityType = typeof(Views.DriverDashboardActivity);
              
                    // Only the Dispatcher role switches to the dispatcher dashboard; every other
                    // value keeps the driver dashboard.
                    if (AndroidKeyValueStorage.GetKeyOrDefault<Portable.Enums.UserRole>(Application.Context, roleKey) == Portable.Enums.UserRole.Dispatcher)
                    {
                       activityType = typeof(Views.DispatcherDashboardActivity);
                    }
              
                    return activityType;
                }
          
                var intent = new Intent(Application.Context, GetActivityType());
                intent.SetAction(LocalNotificationsHelper.NotificationClickAction);

                // Request code 0 and UpdateCurrent mean each new notification updates the pending
                // intent of earlier ones, so every notification opens the most recent target.
                return PendingIntent.GetActivity(Application.Context, 0, intent, PendingIntentFlags.UpdateCurrent);
            }
          
            // Uses the app icon as both the large and small icon, all default sound, vibration and
            // light effects, maximum priority, and auto-cancel so a tap also dismisses the
            // notification.
            var notification = new NotificationCompat.Builder(Application.Context, LocalNotificationsHelper.PushNotificationChannelId)
                                                     .SetContentTitle(title)
                                                     .SetContentText(message)
                                                     .SetLargeIcon(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Mipmap.appicon))
                                                     .SetSmallIcon(Resource.Mipmap.appicon)
                                                     .SetDefaults((int)NotificationDefaults.All)
                                                     .SetPriority(NotificationCompat.PriorityMax)
                                                     .SetAutoCancel(true)
                                                     .SetContentIntent(CreateNotificationIntent()) // вызывает приложение при нажатии на нотификацию
                                                     .Build();

            var notificationManager = NotificationManagerCompat.From(Application.Context);
            // Posting with an id that is already shown replaces that notification instead of
            // adding a new one.
            notificationManager?.Notify(id, notification);
        }
    }
}
