/*
 * Starts tracking after a device boot or reboot, but only when stored preferences show the user
 * logged in and autorun enabled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Android.Extensions;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Services
{
    [BroadcastReceiver(Enabled = true)]
    [IntentFilter(new[] { Intent.ActionBootCompleted, Intent.ActionLockedBootCompleted, Intent.ActionReboot, "android.intent.action.QUICKBOOT_POWERON", "com.htc.intent.action.QUICKBOOT_POWERON" })]
    public class BootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            const string isLoggedInKey = "UserCredentials.IsLoggedIn";
            const string isAutoRunKey = "DataCollector.IsAutoRun";

            // The keys are read through the static storage methods because dependency injection is
            // not set up yet. An absent key reads as false, so nothing starts on a fresh install.
            bool isLoggedIn = AndroidKeyValueStorage.GetKeyOrDefault<bool>(Application.Context, isLoggedInKey);
            bool autorun = AndroidKeyValueStorage.GetKeyOrDefault<bool>(Application.Context, isAutoRunKey);

            if (isLoggedIn && autorun)
            {
                // Setup is initialized first, then the service with its alarm is started, then App
                // Center and push registration.
                context.ApplicationContext.EnsureSetupInitialized();
                context.ApplicationContext.StartServiceWithAlarm<TrackerService>();
                context.StartSubServices();

                Toast.MakeText(context, $"{context.ApplicationInfo.NonLocalizedLabel} работает на фоне", ToastLength.Long).Show();
            }
        }
    }
}
