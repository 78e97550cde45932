/*
 * Messenger message naming one new chat message by its Guid, stored at construction in the
 * get-only MessageId.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NewChatMessageNotificationMessage : MvxMessage
    {
        public Guid MessageId { get; }

        public NewChatMessageNotificationMessage(object sender, Guid messageId) : base(sender)
        {
            MessageId = messageId;
        }
    }
}
