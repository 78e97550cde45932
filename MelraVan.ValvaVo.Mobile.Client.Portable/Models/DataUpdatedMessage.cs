/*
 * Messenger message with no data of its own beyond the sender.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class DataUpdatedMessage : MvxMessage
    {
        public DataUpdatedMessage(object sender) 
            : base(sender)
        {
        }
    }
}
