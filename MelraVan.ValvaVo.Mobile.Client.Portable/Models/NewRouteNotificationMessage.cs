/*
 * Messenger message without payload; subscribers respond to its type and sender.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class NewRouteNotificationMessage : MvxMessage
    {
        public NewRouteNotificationMessage(object sender) : base(sender)
        {
        }
    }
}
