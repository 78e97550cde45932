/*
 * Shares a text message through the system share chooser, launched from whichever activity
 * MvvmCross reports as the current top one, so such an activity must exist.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MvvmCross.Platform.Droid.Platform;
using Android.Content;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class MessageExportService : IMessageExportService
    {
        private readonly IMvxAndroidCurrentTopActivity _androidCurrentTopActivity;

        public MessageExportService(IMvxAndroidCurrentTopActivity androidCurrentTopActivity)
        {
            _androidCurrentTopActivity = androidCurrentTopActivity;
        }

        public void Send(string message)
        {
            const int chooserRequestCode = 10;

            Intent intent = new Intent(Intent.ActionSend);

            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraSubject, "ValvaVo");

            intent.PutExtra(Intent.ExtraText, message);

            // The chooser is started for a result with request code 10; the subject and the
            // chooser title are both ValvaVo.
            _androidCurrentTopActivity.Activity.StartActivityForResult(
                Intent.CreateChooser(intent, "ValvaVo"), chooserRequestCode);
        }
    }
}
