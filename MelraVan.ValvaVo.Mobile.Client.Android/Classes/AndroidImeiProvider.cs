/*
 * Returns TelephonyManager's device id, looking the service up anew on each call.
 * AndroidDeviceInfo treats a null or empty result as absent and falls back to the MAC address.
 */
using Android.App;
using Android.Content;
using Android.Telephony;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class AndroidImeiProvider : IImeiProvider
    {
        private readonly IMvxAndroidGlobals _androidGlobals;

        public AndroidImeiProvider(IMvxAndroidGlobals androidGlobals)
        {
            _androidGlobals = androidGlobals;
        }

        public string GetImei()
        {
            var manager = (TelephonyManager)_androidGlobals.ApplicationContext.GetSystemService(Context.TelephonyService);
            return manager.DeviceId;
        }
    }
}
