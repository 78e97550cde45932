/*
 * Messenger message carrying a text Message, fixed at construction because the property is
 * get-only.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ErrorOccurredMessage : MvxMessage
    {
        public string Message { get; }

        public ErrorOccurredMessage(object sender, string message) : base(sender)
        {
            Message = message;
        }
    }
}
