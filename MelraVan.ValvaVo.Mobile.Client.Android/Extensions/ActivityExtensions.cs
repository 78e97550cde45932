/*
 * Adds StartServices to any BaseActivity. It launches TrackerService and its repeating restart
 * alarm through the application context rather than the activity itself.
 */
using Android.Content;
using Android.OS;
using MvvmCross.Droid.Support.V7.AppCompat;
using MelraVan.ValvaVo.Mobile.Client.Android.Services;
using MelraVan.ValvaVo.Mobile.Client.Android.Views;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Extensions
{
    public static class ActivityExtensions
    {
        public static void StartServices<TViewModel>(this BaseActivity<TViewModel> activity)
            where TViewModel : BaseViewModel
        {
            activity.ApplicationContext.StartServiceWithAlarm<TrackerService>();
        }
    }
}
