/*
 * Returns the MAC address from the current Wi-Fi connection info, looking the service up anew on
 * each call. AndroidDeviceInfo uses it, with colons stripped, when no IMEI is available.
 */
using Android.Content;
using Android.Net.Wifi;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class AndroidMacProvider : IMacProvider
    {
        private readonly IMvxAndroidGlobals _androidGlobals;

        public AndroidMacProvider(IMvxAndroidGlobals androidGlobals)
        {
            _androidGlobals = androidGlobals;
        }

        public string GetMac()
        {
            var manager = (WifiManager)_androidGlobals.ApplicationContext.GetSystemService(Context.WifiService);
            return manager.ConnectionInfo.MacAddress;
        }
    }
}
