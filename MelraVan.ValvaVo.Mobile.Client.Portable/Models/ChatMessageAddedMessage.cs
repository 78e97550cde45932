/*
 * Messenger message carrying two counts, Count and MessagesCount. Both are set by the constructor
 * from its arguments and remain writable afterwards through public setters.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatMessageAddedMessage : MvxMessage
    {
        public int Count { get; set; }
        public int MessagesCount { get; set; }

        public ChatMessageAddedMessage(object sender, int count, int messagesCount)
            : base(sender)
        {
            Count = count;
            MessagesCount = messagesCount;
        }
    }
}
