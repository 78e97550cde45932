/*
 * Messenger message identifying one chat by its Guid ChatId, set from the constructor argument.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatUpdatedMessage : MvxMessage
    {
        public Guid ChatId { get; set; }

        public ChatUpdatedMessage(object sender, Guid chatId) 
            : base(sender)
        {
            ChatId = chatId;
        }
    }
}
