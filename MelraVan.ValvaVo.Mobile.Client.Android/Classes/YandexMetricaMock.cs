// Analytics stand-in: no Yandex Metrica SDK is linked (the key in NbAndroidLifeTimeMonitor is a
// placeholder), so events, errors and activity switches only go to logcat.
using System;
using Android.App;
using Android.Content;
using MvvmCross.Platform;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Writes what would be reported to Yandex Metrica to logcat. Activate also makes it the
    /// static YandexMetrica.Implementation that the portable ViewModelRouter reports through.
    /// </summary>
    public class YandexMetricaMock : IYandexMetrica
    {
        private const string Tag = "YandexMetrica";

        public static void Activate(Context context, string apiKey)
        {
            YandexMetrica.Implementation = Mvx.Resolve<IYandexMetrica>();
            global::Android.Util.Log.Info(Tag, "Activated");
        }

        public static void OnResumeActivity(Activity activity)
        {
            global::Android.Util.Log.Info(Tag, $"Resume {activity.GetType().Name}");
        }

        public static void OnPauseActivity(Activity activity)
        {
            global::Android.Util.Log.Info(Tag, $"Pause {activity.GetType().Name}");
        }

        public void ReportEvent(string message)
        {
            global::Android.Util.Log.Info(Tag, message);
        }

        public void ReportError(string message, Exception exception)
        {
            global::Android.Util.Log.Error(Tag, Java.Lang.Throwable.FromException(exception), message);
        }
    }
}
