/*
 * Payload-free messenger message; subscribers learn only its sender and that it was published.
 */
using MvvmCross.Plugins.Messenger;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class CarsUpdatedMessage : MvxMessage
    {
        public CarsUpdatedMessage(object sender) 
            : base(sender)
        {
        }
    }
}
