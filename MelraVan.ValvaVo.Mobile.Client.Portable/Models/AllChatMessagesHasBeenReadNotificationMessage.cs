/*
 * Messenger message with no payload beyond its sender; subscribers react to its type alone.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class AllChatMessagesHasBeenReadNotificationMessage : MvxMessage
    {
        public AllChatMessagesHasBeenReadNotificationMessage(object sender) 
            : base(sender)
        {
        }
    }
}
