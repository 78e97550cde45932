/*
 * Messenger message naming one chat message by its Guid MessageId. The id is set by the
 * constructor and can be reassigned.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ChatMessageHasBeenReadNotificationMessage : MvxMessage
    {
        public Guid MessageId { get; set; }

        public ChatMessageHasBeenReadNotificationMessage(object sender, Guid messageId) 
            : base(sender)
        {
            MessageId = messageId;
        }
    }
}
