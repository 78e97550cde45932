using System.IO;
using MvvmCross.Platform.Droid;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Files in the app's private storage (Context.FilesDir), the folder the File plugin's store
    /// also works in.
    /// </summary>
    public class FileHelper : IFileHelper
    {
        private readonly IMvxAndroidGlobals _androidGlobals;

        public FileHelper(IMvxAndroidGlobals androidGlobals)
        {
            _androidGlobals = androidGlobals;
        }

        public string GetLocalFilePath(string filename)
        {
            return Path.Combine(_androidGlobals.ApplicationContext.FilesDir.Path, filename);
        }
    }
}
