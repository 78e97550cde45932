/*
 * Messenger message with no payload; only its type and sender reach subscribers.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatsUpdatedMessage : MvxMessage
    {
        public ChatsUpdatedMessage(object sender) 
            : base(sender)
        {
        }
    }
}
