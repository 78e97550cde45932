using System;
using Android.Content;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using Plugin.LatestVersion;
using Version.Plugin.Abstractions;
using Uri = Android.Net.Uri;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// The installed version, the version Google Play lists and the app's page there.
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
        /// Item1 is the version the store lists, Item2 whether it is newer than the installed one.
        /// </summary>
        public Tuple<string, bool> UpdateAvailable()
        {
            var latest = CrossLatestVersion.Current.GetLatestVersionNumber().Result;
            return Tuple.Create(latest, System.Version.Parse(latest) > System.Version.Parse(GetApplicationVersion()));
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
