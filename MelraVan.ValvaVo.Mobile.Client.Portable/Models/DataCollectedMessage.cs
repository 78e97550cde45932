/*
 * Messenger message without payload, published with only a sender reference.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class DataCollectedMessage : MvxMessage
    {
        public DataCollectedMessage(object sender) 
            : base(sender)
        {
        }
    }
}
