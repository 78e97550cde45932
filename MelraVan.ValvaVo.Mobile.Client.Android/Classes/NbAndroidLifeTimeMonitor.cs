/*
 * Extends the MvvmCross lifetime monitor so that CrossCurrentActivity points at each activity as
 * it is created, started or resumed. YandexMetricaMock is activated once and is told about
 * activity pauses and resumes.
 */
using Android.App;
using Android.OS;
using MvvmCross.Droid.Views;
using Plugin.CurrentActivity;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Interface for apps that need to monitor the life time of activities in the system.
    /// </summary>
    public class NbAndroidLifeTimeMonitor : MvxAndroidLifetimeMonitor
    {
        /// <summary>
        /// True until the first activity is created, so activation happens only once per monitor
        /// instance.
        /// </summary>
        private bool _firstOnCreate = true;

        public override void OnCreate(Activity activity, Bundle bundle)
        {
            base.OnCreate(activity, bundle);

            // Base handling runs first, and then the current activity is updated for plugins that
            // read CrossCurrentActivity.
            CrossCurrentActivity.Current.Activity = activity;
            
            if (_firstOnCreate)
            {
                // Init Yandex metrica
                YandexMetricaMock.Activate(activity, "YOUR_YANDEX_METRICA_API_KEY");

                _firstOnCreate = false;
            }
        }

        public override void OnStart(Activity activity)
        {
            base.OnStart(activity);
            
            CrossCurrentActivity.Current.Activity = activity;
        }

        public override void OnPause(Activity activity)
        {
            base.OnPause(activity);
            
            // A pause is reported, but it does not change the current activity.
            YandexMetricaMock.OnPauseActivity(activity);
        }

        public override void OnResume(Activity activity)
        {
            base.OnResume(activity);
            
            CrossCurrentActivity.Current.Activity = activity;
            YandexMetricaMock.OnResumeActivity(activity);
        }
    }
}
