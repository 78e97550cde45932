/*
 * Messenger message carrying a single MessagesCount integer, taken from the constructor and left
 * publicly settable.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatMessageSentMessage : MvxMessage
    {
        public int MessagesCount { get; set; }

        public ChatMessageSentMessage(object sender, int messagesCount)
            : base(sender)
        {
            MessagesCount = messagesCount;
        }
    }
}
