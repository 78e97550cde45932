/*
 * Base activity for screens whose view model derives from BaseViewModel. It reports resume and
 * pause to the metrics object, and on creation it deletes a cached ZoomTables.data file once per
 * install. It also hands permission results to the Permissions plugin before the base class
 * handles them.
 */
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
using Plugin.Permissions;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    public class BaseActivity<TViewModel> : MvxAppCompatActivity<TViewModel>
        where TViewModel: BaseViewModel
    {
        protected override void OnResume()
        {
            base.OnResume();
            YandexMetricaMock.OnResumeActivity(this);
        }

        protected override void OnPause()
        {
            base.OnPause();
            YandexMetricaMock.OnPauseActivity(this);
        }

        protected override void OnCreate(global::Android.OS.Bundle bundle)
        {   
            base.OnCreate(bundle);

            // Mode 0 keeps the preferences private to the app, and the flag stored there limits
            // the deletion to one run. Delete's result is ignored, so a missing file still sets
            // the flag.
            var sharedPreferences = GetSharedPreferences("google_bug_154855417", 0);
            //check if the flag exists in the shared preferences, so this fix execute only once 
            //(after that the application will work without delete)
            if (!sharedPreferences.Contains("fixed"))
            {
                var file = new Java.IO.File(FilesDir, "ZoomTables.data");
                //delete the ZoomTables.data file
                file.Delete();
                //add the flag to sharedPreferences
                sharedPreferences.Edit().PutBoolean("fixed", true).Apply();
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // The plugin completes its pending permission requests from this callback.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
