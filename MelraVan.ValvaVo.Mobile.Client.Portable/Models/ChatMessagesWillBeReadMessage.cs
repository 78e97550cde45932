/*
 * Messenger message holding the passed list of ChatMessageModel items by reference, so later
 * changes to that list show through.
 */
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatMessagesWillBeReadMessage : MvxMessage
    {
        public IList<ChatMessageModel> Messages { get; set; }

        public ChatMessagesWillBeReadMessage(object sender, IList<ChatMessageModel> messages) : base(sender)
        {
            Messages = messages;
        }
    }
}
