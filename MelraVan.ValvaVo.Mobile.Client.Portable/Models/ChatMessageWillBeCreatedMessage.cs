/*
 * Messenger message holding a reference to a ChatMessageModel; the constructor stores the given
 * instance as Message.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatMessageWillBeCreatedMessage : MvxMessage
    {
        public ChatMessageModel Message { get; set; }

        public ChatMessageWillBeCreatedMessage(object sender, ChatMessageModel message) 
            : base(sender)
        {
            Message = message;
        }
    }
}
