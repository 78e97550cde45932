using System;
using Android.Content;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Version.Plugin.Abstractions;
using Uri = Android.Net.Uri;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// The installed version and the app's page in Google Play. The store cannot be asked for its
    /// latest version here, so no version newer than the installed one is ever reported.
    /// </summary>
    public class VersionService : IVersionService
    {
        private readonly IVersion _version;
        private readonly IMvxAndroidGlobals _androidGlobals;

        public VersionService(IVersion version, IMvxAndroidGlobals androidGlobals)
        {
            _version = version;
            _androidGlobals = androidGlobals;
        }

        public string GetMarketName()
        {
            return "Google Play";
        }

        /// <summary>
        /// The version name of the installed package.
        /// </summary>
        public string GetApplicationVersion()
        {
            return _version.Version;
        }

        /// <summary>
        /// Item1 is the newest version known, Item2 whether it is newer than the installed one.
        /// </summary>
        public Tuple<string, bool> UpdateAvailable()
        {
            return Tuple.Create(GetApplicationVersion(), false);
        }

        /// <summary>
        /// Opens the app's store page; NewTask because it starts from the application context.
        /// </summary>
        public void StartUpdate()
        {
            var context = _androidGlobals.ApplicationContext;
            var intent = new Intent(Intent.ActionView, Uri.Parse("market://details?id=" + context.PackageName));
            context.StartActivity(intent.AddFlags(ActivityFlags.NewTask));
        }
    }
}
