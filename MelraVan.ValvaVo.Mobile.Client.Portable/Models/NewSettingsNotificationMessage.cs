/*
 * Messenger message with no fields of its own; its type is the signal.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NewSettingsNotificationMessage : MvxMessage
    {
        public NewSettingsNotificationMessage(object sender)
            : base(sender)
        {
        }
    }
}
