/*
 * Context helpers for bringing the app up outside an activity: MvvmCross setup, App Center and
 * push registration, and starting or stopping a service together with a repeating alarm that
 * re-sends its start intent. Start and stop both build the pending intent through AlarmIntent, so
 * a later stop cancels the alarm that a start scheduled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MvvmCross.Droid.Platform;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Extensions
{
    public static class ContextExtensions
    {
        /// <summary>
        /// Creates the MvvmCross setup singleton if needed and runs its initialization, which must
        /// happen before Mvx.Resolve is used from a receiver or service.
        /// </summary>
        public static void EnsureSetupInitialized(this Context context)
        {
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(context)
                                    .EnsureInitialized();
        }

        public static void StartSubServices(this Context context)
        {
            // AppCenter.
            if (!AppCenter.Configured)
            {
                // Guarded by Configured, so repeated calls from the boot receiver and the service
                // start App Center only once per process.
                AppCenter.Start("YOUR_APPCENTER_SECRET", typeof(Analytics), typeof(Crashes));
            }

            // Firebase.
            PushNotificationInitializer.Initialize(context);
        }

        public static void StartServiceWithAlarm<TService>(this Context context)
            where TService : Service
        {
            // Start service.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // Oreo support.
                context.StartForegroundService(new Intent(context, typeof(TService)));
            }
            else
            {
                // Pre-Oreo.
                context.StartService(new Intent(context, typeof(TService)));
            }

            // Schedule alarm.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                // The same pending intent that StopServiceWithAlarm builds, so Cancel can match it.
                var pendingIntent = AlarmIntent<TService>(context);
                var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);

                // Trigger time 0 is already past on the elapsed-realtime clock, so the first alarm
                // fires at once and then roughly every 10 seconds as batched by the system. The
                // non-wakeup type means alarms wait while the device sleeps.
                alarmManager.SetInexactRepeating(AlarmType.ElapsedRealtime,
                                                 0,
                                                 10000,
                                                 pendingIntent);
            }
        }

        /// <summary>
        /// Stops the service and cancels its alarm; without the cancel, the alarm would start the
        /// service again on its next tick.
        /// </summary>
        public static void StopServiceWithAlarm<TService>(this Context context)
            where TService : Service
        {
            // Stop service.
            context.StopService(new Intent(context, typeof(TService)));

            // Stop alarm.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                var pendingIntent = AlarmIntent<TService>(context);
                var alarmManager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                alarmManager.Cancel(pendingIntent);
            }
        }

        /// <summary>
        /// Request code 0 and the same intent, so start and stop get the same pending intent. From
        /// Oreo a service is started from the background only as a foreground service.
        /// </summary>
        private static PendingIntent AlarmIntent<TService>(Context context)
            where TService : Service
        {
            return Build.VERSION.SdkInt >= BuildVersionCodes.O
                ? PendingIntent.GetForegroundService(context, 0, new Intent(context, typeof(TService)), 0)
                : PendingIntent.GetService(context, 0, new Intent(context, typeof(TService)), 0);
        }
    }
}
