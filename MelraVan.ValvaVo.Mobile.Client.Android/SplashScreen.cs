/*
 * Launcher activity that shows the SplashScreen layout while MvvmCross starts up. NoHistory keeps
 * it off the back stack once the next screen opens.
 */
using Android.App;
using MvvmCross.Droid.Views;

namespace MelraVan.ValvaVo.Mobile.Client.Android
{
    [Activity(
            MainLauncher = true,
            Icon = "@drawable/icon",
            Theme =  "@style/Theme.AppCompat.Light",
            NoHistory = true)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen() : base(Resource.Layout.SplashScreen)
        {
        }
    }
    
}
