/*
 * Payload-free messenger message; subscribers act on its type and sender.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class ClearMyRouteMessage : MvxMessage
    {
        public ClearMyRouteMessage(object sender) : base(sender)
        {
        }
    }
}
